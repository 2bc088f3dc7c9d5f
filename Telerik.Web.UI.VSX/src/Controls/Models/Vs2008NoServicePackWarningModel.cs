/*
 * Wizard control model with no members, used only as a type.
 */
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.Web.UI.VSX.Controls.Models
{
    internal class Vs2008NoServicePackWarningModel : IWizardControlModel
    {
    }
}
