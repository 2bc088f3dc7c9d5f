/*
 * Holds the text, width and height that TextLabel applies to its UI.
 */
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.VSX.Controls.Models
{
    class TextLabelModel : IWizardControlModel
    {
        public string Text { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
     }
}
