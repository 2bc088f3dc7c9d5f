/*
 * A wizard field that shows a check box with a caption label and, while disabled, a red warning
 * text beside an exclamation icon. LabelClicked and CheckedChanged are custom events whose
 * handlers live in the inherited Events list. CheckedChanged is raised both from the box's toggle
 * handler and from SetCheckedState. Disabling forces the box unchecked. The first
 * EnsureTextPosition call decides whether the label sits left or right of the box, and later calls
 * keep that layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.VSX.Controls;
using Telerik.VSX.Controls.Models;
using Telerik.VSX.WinControls;
using Telerik.VSX.WinControls.UI;
using Telerik.WizardFramework;
using Telerik.VSX.WizardEngine.Properties;

namespace Telerik.VSX.Controls.UI
{
    public partial class CheckBoxUI : ScenarioWizardControl, IEnableStateUI
    {
        /// <summary>
        /// Private keys for this instance's handlers in the Events list; each key is a distinct
        /// object, so the two events never share handlers.
        /// </summary>
        private object labelClickedEvent = new object();

        private object checkedChangedEvent = new object();

        /// <summary>
        /// The Ltr pair, used for any TextPosition other than Right, puts the label at x 12 and the
        /// box at x 180. The Rtl pair, used for Right, matches the designer layout with the box at
        /// x 12 and the label at x 35.
        /// </summary>
        private readonly Point OriginalLtrLabelLocation = new Point(12, 12);

        private readonly Point OriginalLtrCheckBoxLocation = new Point(180, 13);

        private readonly Point OriginalRtlLabelLocation = new Point(35, 12);

        private readonly Point OriginalRtlCheckBoxLocation = new Point(12, 13);

        /// <summary>
        /// Set by the first EnsureTextPosition call so that later calls leave the layout as it is.
        /// </summary>
        private bool textPositionSet = false;

        /// <summary>
        /// Initializes a new instance of the CheckBoxUI class.
        /// </summary>
        public CheckBoxUI()
            : base()
        {
            InitializeComponent();
        }

        public event EventHandler LabelClicked
        {
            add
            {
                Events.AddHandler(labelClickedEvent, value);
            }
            remove
            {
                Events.RemoveHandler(labelClickedEvent, value);
            }
        }

        public event EventHandler CheckedChanged
        {
            add
            {
                Events.AddHandler(checkedChangedEvent, value);
            }
            remove
            {
                Events.RemoveHandler(checkedChangedEvent, value);
            }
        }

        public bool Checked
        {
            get
            {
                return this.radCheckBox1.IsChecked;
            }
        }

        public void SetLabel(string label)
        {
            this.radLabel1.Text = label;
        }

        public void SetCheckedState(bool checkedState)
        {
            this.radCheckBox1.Checked = checkedState;
            // Raised unconditionally, even when checkedState equals the current value.
            RaiseCheckedChanged();
        }

        public void EnsureTextPosition(TextPosition textPosition)
        {
            if (this.textPositionSet)
            {
                return;
            }

            Point checkBoxLocation = OriginalLtrCheckBoxLocation;
            Point labelLocation = OriginalLtrLabelLocation;
            // Only Right selects the Rtl positions; every other value keeps the Ltr ones.
            if (textPosition == TextPosition.Right)
            {
                checkBoxLocation = this.OriginalRtlCheckBoxLocation;
                labelLocation = this.OriginalRtlLabelLocation;
            }

            this.radCheckBox1.Location = checkBoxLocation;
            this.radLabel1.Location = labelLocation;

            this.textPositionSet = true;
        }

        /// <summary>
        /// Disabling first unchecks the box, which raises CheckedChanged, then greys out the label
        /// and box and shows the warning text and icon. Enabling hides the warning again but leaves
        /// the checked state unchanged.
        /// </summary>
        public virtual void SetEnabledState(bool enabledState)
        {
            if (!enabledState)
            {
                this.SetCheckedState(false);
            }

            SetEnabled(enabledState);
            this.lblWarning.Visible = !enabledState;
            this.pictureBox1.Visible = !enabledState;
        }

        /// <summary>
        /// The text shows only while the control is disabled. The designer's MaximumSize makes the
        /// label wrap at 280 pixels wide.
        /// </summary>
        public virtual void SetDisabledStateMessage(string message)
        {
            lblWarning.Text = message;
        }

        protected void SetEnabled(bool enabled)
        {
            this.radLabel1.Enabled = enabled;
            this.radCheckBox1.Enabled = enabled;
            this.lblWarning.Visible = !enabled;
            this.pictureBox1.Visible = !enabled;
        }

        private void RadLabel1_Click(object sender, EventArgs e)
        {
            // Forwards the label's click, with its original event args, to LabelClicked
            // subscribers.
            EventHelper.RaiseEvent(this, this.labelClickedEvent, e);
        }

        private void RadCheckBox1_ToggleStateChanged(object sender, EventArgs args)
        {
            RaiseCheckedChanged();
        }

        private void RaiseCheckedChanged()
        {
            EventHelper.RaiseEvent(this, this.checkedChangedEvent);
        }
    }
}
