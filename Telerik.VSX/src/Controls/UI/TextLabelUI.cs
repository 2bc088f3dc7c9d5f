/*
 * A wizard field that shows one label anchored to all four sides; the Text property and SetText
 * both write through to that label. EnsureWidth and EnsureHeight each size the control only on
 * their first call and ignore later calls.
 */
using System.Windows.Forms;
using Telerik.VSX.Controls;
using Telerik.VSX.Controls.Models;
using Telerik.VSX.WinControls;
using Telerik.VSX.WinControls.UI;
using Telerik.WizardFramework;

namespace Telerik.VSX.Controls.UI
{
    partial class TextLabelUI : ScenarioWizardControl
    {
        private bool widthSet;
        private bool heightSet;

        public TextLabelUI()
        {
            InitializeComponent();
        }

        public override string Text
        {
            get
            {
                return radLabel1.Text;
            }

            set
            {
                radLabel1.Text = value;
            }
        }

        public void EnsureWidth(int width)
        {
            if (widthSet)
            {
                return;
            }

            this.Width = width;
            // Keeps the label 4 pixels narrower than the control, so a width of 527 gives a label
            // 523 wide.
            radLabel1.Width = width - 4;
            this.widthSet = true;
        }

        public void EnsureHeight(int height)
        {
            if (heightSet)
            {
                return;
            }

            this.Height = height;
            // The label starts at y 5 and is 6 pixels shorter than the control, so a height of 30
            // gives a label 24 high.
            radLabel1.Height = height - 6;
            this.heightSet = true;
        }

        public void SetText(string text)
        {
            this.radLabel1.Text = text;
        }
    }
}
