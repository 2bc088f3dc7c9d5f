/*
 * Wizard control model whose only state is a settable list of tab names.
 */
using System.Collections.Generic;
using Telerik.WizardFramework.ScenarioDriven;


namespace Telerik.Web.UI.VSX.Controls.Models
{
    internal class RadDialogConfiguratorModel : IWizardControlModel
    {
        public IList<string> Tabs
        {
            get;
            set;
        }
    }
}
