using System;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.VSX.Internal.Helpers;

namespace Telerik.VSX.Controls
{
    /// <summary>
    /// Represents a labeled date and time picker.
    /// </summary>
    internal partial class DateTimePicker : ScenarioWizardControl
    {
        /// <summary>
        /// Keeps the unformatted title, so the getter returns exactly what was set, while the label
        /// shows the formatted form.
        /// </summary>
        private string title;

        /// <summary>
        /// Constructor.
        /// </summary>
        public DateTimePicker()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the label for the UI.
        /// </summary>
        [Bindable(true)]
        [Localizable(true)]
        public string Title
        {
            get
            {
                return this.title;
            }
            set
            {
                this.title = value;
                // Title and radLabel1.Text can differ, because only the label receives the
                // formatted text.
                this.radLabel1.Text = TextFormatter.FormatControlLabelText(this.title);
            }
        }

        /// <summary>
        /// Gets or sets the selected date.
        /// </summary>
        [Bindable(true)]
        public DateTime Value
        {
            get
            {
                return this.radDateTimePicker1.Value;
            }
            set
            {
                // Value should lie between MinDate and MaxDate. The designer sets a wide default
                // range on the inner picker.
                this.radDateTimePicker1.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the minimum date that can be selected.
        /// </summary>
        public DateTime MinDate
        {
            get
            {
                return this.radDateTimePicker1.MinDate;
            }
            set
            {
                // Keep MinDate no later than MaxDate. When shifting the range, set the bound that
                // widens it first.
                this.radDateTimePicker1.MinDate = value;
            }
        }

        /// <summary>
        /// Gets or sets the maximum date that can be selected.
        /// </summary>
        public DateTime MaxDate
        {
            get
            {
                return this.radDateTimePicker1.MaxDate;
            }
            set
            {
                this.radDateTimePicker1.MaxDate = value;
            }
        }

        /// <summary>
        /// Gets or sets the display format of the date.
        /// </summary>
        public DateTimePickerFormat Format
        {
            get
            {
                return this.radDateTimePicker1.Format;
            }
            set
            {
                this.radDateTimePicker1.Format = value;
            }
        }
    }
}
