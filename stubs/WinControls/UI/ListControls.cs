// Stand-in for the themed control library Telerik.VSX.WinControls, which can't be had here: plain
// WinForms subclasses with only the members this code calls. This file holds the combo box, the
// list box and their items.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.VSX.WinControls.UI
{
    /// <summary>
    /// A combo box entry: shown by its Text, selected through RadComboBox.SelectedValue by its
    /// Value.
    /// </summary>
    public class RadComboBoxItem : RadItem
    {
        public RadComboBoxItem()
        {
        }

        public RadComboBoxItem(string text)
        {
            this.Text = text;
        }

        public RadComboBoxItem(string text, object value)
        {
            this.Text = text;
            this.Value = value;
        }

        public object Value { get; set; }

        /// <summary>
        /// Held only: the combo box shows the item's text.
        /// </summary>
        public DisplayStyle DisplayStyle { get; set; }
    }

    /// <summary>
    /// A ComboBox of <see cref="RadComboBoxItem"/>s.
    /// </summary>
    public class RadComboBox : ComboBox, ISupportInitialize
    {
        private ControlRootElement rootElement;
        private bool refreshing;

        public ControlRootElement RootElement
        {
            get { return this.rootElement ?? (this.rootElement = new ControlRootElement(this)); }
        }

        public new RadDropDownStyle DropDownStyle
        {
            get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown; }
            set { base.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        /// <summary>
        /// The Value of the selected item. Setting it selects the first item whose Value equals
        /// it, or nothing if none does.
        /// </summary>
        public new object SelectedValue
        {
            get
            {
                RadComboBoxItem item = this.SelectedItem as RadComboBoxItem;
                return item != null ? item.Value : null;
            }
            set
            {
                for (int i = 0; i < this.Items.Count; i++)
                {
                    RadComboBoxItem item = this.Items[i] as RadComboBoxItem;
                    if (item != null && object.Equals(item.Value, value))
                    {
                        this.SelectedIndex = i;
                        return;
                    }
                }

                this.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// A combo box can't show through to its parent, so a see-through colour leaves the usual
        /// background in place instead of throwing.
        /// </summary>
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value.A < 255 ? Color.Empty : value; }
        }

        /// <summary>
        /// Nothing to defer: the designer's settings take effect as they are made.
        /// </summary>
        public void BeginInit()
        {
        }

        /// <summary>
        /// Items added before the designer set their Text are shown again with it; the text the
        /// box shows is not changed by that, so no TextChanged is raised for it.
        /// </summary>
        public void EndInit()
        {
            this.refreshing = true;
            this.RefreshItems();
            this.refreshing = false;
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            if (!this.refreshing)
            {
                base.OnTextChanged(e);
            }
        }
    }

    /// <summary>
    /// A list box entry, shown by its Text.
    /// </summary>
    public class RadListBoxItem : RadItem
    {
        public RadListBoxItem(string text)
        {
            this.Text = text;
        }
    }

    /// <summary>
    /// A ListBox of <see cref="RadListBoxItem"/>s.
    /// </summary>
    public class RadListBox : ListBox, ISupportInitialize
    {
        /// <summary>
        /// A list box can't show through to its parent, so a see-through colour leaves the usual
        /// background in place instead of throwing.
        /// </summary>
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value.A < 255 ? Color.Empty : value; }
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
}
