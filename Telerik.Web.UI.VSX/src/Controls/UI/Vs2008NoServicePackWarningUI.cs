/*
 * Shows a fixed warning text and a "show again" check box that starts checked. It raises
 * ShowWarningSettingChanged on every change of the box, and listeners read the new value from
 * ShowWarningSetting.
 */
using System;
using System.Windows.Forms;

namespace Telerik.Web.UI.VSX.Controls.UI
{
    /// <summary>
    /// Warns that Visual Studio 2008 runs without its Service Pack 1, with a check box to keep
    /// showing the warning.
    /// </summary>
    internal class Vs2008NoServicePackWarningUI : Telerik.VSX.Controls.ScenarioWizardControl
    {
        private readonly CheckBox showWarningCheckBox = new CheckBox { Text = "Show this warning again", Checked = true, Dock = DockStyle.Bottom, Height = 24 };

        public Vs2008NoServicePackWarningUI()
        {
            this.Height = 80;
            // The Fill label is added before the Bottom check box, so the box takes the bottom
            // edge and the label fills the space above it.
            this.Controls.Add(new Label
            {
                Text = "Visual Studio 2008 Service Pack 1 is not installed. Without it the controls' design-time support may fail to load the assemblies of the project.",
                Dock = DockStyle.Fill
            });
            this.Controls.Add(this.showWarningCheckBox);
            this.showWarningCheckBox.CheckedChanged += (sender, e) =>
            {
                // The event carries no value; listeners read ShowWarningSetting.
                if (this.ShowWarningSettingChanged != null)
                {
                    this.ShowWarningSettingChanged(this, EventArgs.Empty);
                }
            };
        }

        public event EventHandler ShowWarningSettingChanged;

        public bool ShowWarningSetting
        {
            get { return this.showWarningCheckBox.Checked; }
        }
    }
}
