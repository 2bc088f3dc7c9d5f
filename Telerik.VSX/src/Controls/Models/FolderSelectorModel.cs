using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.VSX.Controls.Models
{
    /// <summary>
    /// Model representing the FolderSelector Control's logical state
    /// </summary>
    public class FolderSelectorModel : IWizardControlModel
    {
        /// <summary>
        /// Both values stay null until something assigns them.
        /// </summary>
        public string SelectedFolder { get; set; }
        public string Label { get; set; }
    }
}
