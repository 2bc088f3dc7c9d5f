using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.Web.UI.VSX.Controls.Models
{
    /// <summary>
    /// Which of the RadWindow dialogs are chosen.
    /// </summary>
    internal class RadDialogCheckedListBoxModel : IWizardControlModel
    {
        public bool RadAlertSelected { get; set; }

        public bool RadConfirmSelected { get; set; }

        public bool RadPromptSelected { get; set; }
    }
}
