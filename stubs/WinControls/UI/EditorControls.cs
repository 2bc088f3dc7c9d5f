// Stand-in for the themed control library Telerik.VSX.WinControls, which can't be had here: plain
// WinForms subclasses with only the members this code calls. This file holds the date picker and
// the spin editor.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.VSX.WinControls.UI
{
    /// <summary>
    /// A DateTimePicker.
    /// </summary>
    public class RadDateTimePicker : DateTimePicker, ISupportInitialize
    {
        /// <summary>
        /// The date that stands for no date. Held only: a DateTimePicker always has a date.
        /// </summary>
        public DateTime NullDate { get; set; }

        /// <summary>
        /// The value as text. Text that is not a date, such as a designer's placeholder, leaves
        /// the value as it is.
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                DateTime date;
                if (string.IsNullOrEmpty(value) || DateTime.TryParse(value, out date))
                {
                    base.Text = value;
                }
            }
        }

        /// <summary>
        /// Nothing to defer: the designer's settings take effect as they are made.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// A NumericUpDown; BeginInit and EndInit are its own.
    /// </summary>
    public class RadSpinEditor : NumericUpDown
    {
        private ControlRootElement rootElement;

        public ControlRootElement RootElement
        {
            get { return this.rootElement ?? (this.rootElement = new ControlRootElement(this)); }
        }

        /// <summary>
        /// Whether the editor has a border: Fixed3D when shown, None when not.
        /// </summary>
        public bool ShowBorder
        {
            get { return this.BorderStyle != BorderStyle.None; }
            set { this.BorderStyle = value ? BorderStyle.Fixed3D : BorderStyle.None; }
        }
    }
}
