using System;
using System.Collections.Generic;
using Telerik.VSX.Controls.Models;
using Telerik.VSX.WinControls.UI;
using Telerik.WizardFramework;

namespace Telerik.VSX.Controls.UI
{
    /// <summary>
    /// Represents a labeled combo box.
    /// </summary>
    public partial class ComboBoxUI : ScenarioWizardControl, IEnableStateUI
    {
        private object selectionChangedEvent = new object();
        /// <summary>
        /// Set by ClearItems so that the SelectedIndexChanged raised by clearing is not forwarded
        /// as SelectionChanged.
        /// </summary>
        private bool clearPending;        
        private string disabledWarning;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ComboBoxUI()
        {            
            this.InitializeComponent();
        }

        /// <summary>
        /// Raised when the selected index changes.
        /// </summary>
        public event EventHandler SelectionChanged
        {
            add
            {
                this.Events.AddHandler(this.selectionChangedEvent, value);
            }
            remove
            {
                this.Events.RemoveHandler(this.selectionChangedEvent, value);
            }
        }

        /// <summary>
        /// Gets or sets the label for the UI.
        /// </summary>
        public string Title
        {
            get
            {
                return this.radLabel1.Text;
            }
            set
            {
                this.radLabel1.Text = value;
            }
        }

        /// <summary>
        /// Gets the selected item text.
        /// </summary>
        public string SelectedText
        {
            get
            {
                // Returns an empty string, never null, when nothing is selected.
                RadComboBoxItem data = this.radComboBox1.SelectedItem as RadComboBoxItem;
                if (data != null)
                {
                    return data.Text;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the selected value.
        /// </summary>
        public string SelectedValue
        {
            get
            {

                RadComboBoxItem data = this.radComboBox1.SelectedItem as RadComboBoxItem;
                if (data != null)
                {
                    // The cast requires every item value to be a string or null. SetItems stores
                    // ListModelItem.Value as given.
                    return (string)data.Value;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Sets the selected value in the combo box.
        /// </summary>
        /// <param name="selectedValue">Value indicating what the selected value in the combo box should be.</param>
        public void SetSelectedValue(string selectedValue)
        {
            this.radComboBox1.SelectedValue = selectedValue;
        }

        /// <summary>
        /// Sets the selected text in the combo box.
        /// </summary>
        /// <param name="selectedText">Value indicating what the selected text in the combo box should be.</param>
        public void SetSelectedText(string selectedText)
        {
            // Selects the first item whose text matches exactly, using a case-sensitive
            // comparison. If no item matches, the current selection is left unchanged.
            foreach (RadComboBoxItem wizardItem in this.radComboBox1.Items)
            {
                if (wizardItem.Text == selectedText)
                {
                    this.radComboBox1.SelectedItem = wizardItem;
                    return;
                }
            }                                    
        }

        /// <summary>
        /// Clear combo items.
        /// </summary>
        public void ClearItems()
        {
            // The flag must be set before Clear, because clearing raises the index change that the
            // handler checks for.
            this.clearPending = true;
            this.radComboBox1.Items.Clear();
            this.clearPending = false;
        }

        /// <summary>
        /// Sets the items collection.
        /// </summary>
        /// <param name="items">Items collection.</param>
        public void SetItems(IList<ListModelItem> items)
        {
            // Appends to the existing items, so call ClearItems first to replace the list.
            // Duplicate texts or values are added as they are.
            Telerik.VSX.WinControls.UI.RadComboBoxItem radComboBoxItem;
            foreach (ListModelItem data in items)
            {
                radComboBoxItem = new RadComboBoxItem(data.Text, data.Value);
                this.radComboBox1.Items.Add(radComboBoxItem);
            }
        }

        /// <summary>
        /// Sets the text in the textbox of the combo box.
        /// </summary>
        /// <param name="text">Text to set.</param>
        public void SetText(string text)
        {
            this.radComboBox1.Text = text;
        }

        /// <summary>
        /// Sets the UI enabled state.
        /// </summary>
        /// <param name="enabledState">true to enable the control. false to disable the control.</param>
        public virtual void SetEnabledState(bool enabledState)
        {
            if (!enabledState)
            {
                // The warning replaces the displayed text while the control is disabled. Enabling
                // it again does not restore the earlier text.
                this.radComboBox1.Text = this.disabledWarning;
            }

            this.radComboBox1.Enabled = enabledState;
            this.radLabel1.Enabled = enabledState;
        }

        /// <summary>
        /// Sets the disabled state message.
        /// </summary>
        /// <param name="message">String indicating what the disabled message should be.</param>
        public virtual void SetDisabledStateMessage(string message)
        {
            // Takes effect only at the next SetEnabledState(false). A control that is already
            // disabled keeps its old text.
            this.disabledWarning = message;
        }

        private void RadComboBox1SelectedIndexChanged(object sender, EventArgs e)
        {
            // This is a workaround to get rid of the select changed event when clearing the combobox.
            if (this.clearPending)
            {
                // Resetting the flag here means only the first index change after a clear is
                // suppressed.
                this.clearPending = false;
                return;
            }

            EventHelper.RaiseEvent(this, this.selectionChangedEvent);
        }
    }
}
