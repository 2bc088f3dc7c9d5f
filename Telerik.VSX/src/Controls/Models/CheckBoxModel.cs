using System.Security.Permissions;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.VSX.Controls.Models
{
    /// <summary>
    /// Represents the Model for the controls
    /// </summary>
    public class CheckBoxModel : IWizardControlModel
    {
        /// <summary>
        /// Gets or Sets the checkbox Label
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// Gets or Sets the checkbox Checked
        /// </summary>
        public bool Checked { get; set; } 

        /// <summary>
        /// Gets or Sets the checkbox TextPosition
        /// </summary>
        public TextPosition TextPosition{get; set;}
    }
}
