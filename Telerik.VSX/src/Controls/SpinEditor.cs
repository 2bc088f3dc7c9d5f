/*
 * Wraps a label and a spin editor as one wizard control. Title keeps the raw text and shows a
 * formatted copy on the label. Value, Maximum, Minimum and Increment pass through to the inner
 * editor, and Value is clamped to the current range when set.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.VSX.WinControls.UI;
using Telerik.VSX.WinControls;
using Telerik.VSX.Internal.Helpers;

namespace Telerik.VSX.Controls
{
    internal partial class SpinEditor : ScenarioWizardControl
    {
        string title;

        public SpinEditor()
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

        [Bindable(true)]
        public decimal Value
        {
            get { return this.radSpinEditor1.Value; }
            set
            {
                // Clamps before assigning: with Minimum 0 and Maximum 10, setting 15 stores 10 and
                // setting -3 stores 0. The bounds are read at set time, so set Maximum and Minimum
                // before Value or the value may be clamped to the old range.
                if (value > Maximum)
                {
                    this.radSpinEditor1.Value = Maximum;
                    return;
                }

                if (value < Minimum)
                {
                    this.radSpinEditor1.Value = Minimum;
                    return;
                }

                this.radSpinEditor1.Value = value;
            }
        }

        [Bindable(true)]
        public decimal Maximum
        {
            get { return this.radSpinEditor1.Maximum; }
            set { this.radSpinEditor1.Maximum = value; }
        }

        [Bindable(true)]
        public decimal Minimum
        {
            get { return this.radSpinEditor1.Minimum; }
            set { this.radSpinEditor1.Minimum = value; }
        }

        [Bindable(true)]
        public decimal Increment
        {
            get { return this.radSpinEditor1.Increment; }
            set { this.radSpinEditor1.Increment = value; }
        }
    }
}
