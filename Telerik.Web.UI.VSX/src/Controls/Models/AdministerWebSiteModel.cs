/*
 * Holds the user name, password and password confirmation entered on a wizard page; it only stores
 * the three strings and does no checking or comparison of them.
 */
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.Web.UI.VSX.Controls.Models
{
    /// <summary>
    /// Data holder - the username and the password
    /// </summary>
    internal class AdministerWebSiteModel : IWizardControlModel
    {
        public string UserName
        {
            get;
            set;
        }

        public string Password
        { 
            get; 
            set; 
        }

        public string ConfirmPassword 
        {
            get;
            set;
        }
    }
}
