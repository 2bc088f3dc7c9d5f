/*
 * Pairs a label with a masked edit box as one wizard control. Title keeps the raw text and shows a
 * formatted copy on the label, while Value, Mask and MaskType pass straight through to the inner
 * editor, so the editor holds their state.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.VSX.Internal.Helpers;


namespace Telerik.VSX.Controls
{
    internal partial class MaskedEditBox : ScenarioWizardControl
    {
        private string title;

        public MaskedEditBox()
        {
            InitializeComponent();
        }

        [Localizable(true)]
        [Bindable(true)]
        public string Title
        {
            get { return this.title; }
            set
            {
                this.title = value;

                this.radLabel1.Text = TextFormatter.FormatControlLabelText(this.title);
            }
        }

        public string Value
        {
            // Maps to the editor's Text property rather than its own Value, so callers read and
            // write the editor's text as a plain string.
            get { return this.radMaskedEditBox1.Text; }
            set { this.radMaskedEditBox1.Text = value; }
        }

        public string Mask
        {
            get { return this.radMaskedEditBox1.Mask; }
            set { this.radMaskedEditBox1.Mask = value; }
        }

        public Telerik.VSX.WinControls.UI.MaskType MaskType
        {
            get { return this.radMaskedEditBox1.MaskType; }
            set { this.radMaskedEditBox1.MaskType = value; }
        }
    }
}
