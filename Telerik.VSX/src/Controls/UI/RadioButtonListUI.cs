/*
 * A wizard field that shows a group box of radio buttons built from model items, with an optional
 * title. AddItems creates one RadRadioButton per item, carrying the item's text, tag and checked
 * state, and grows the control to fit. The selection is read back by scanning for the first
 * checked button. The buttons' toggle handler raises SelectionChanged, but only outside population
 * and only when the checked button differs from the one last reported. Each button gets a
 * generated GUID as its name, and that name, not the text or tag, identifies it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.VSX.Controls;
using Telerik.VSX.Controls.Models;
using Telerik.VSX.WinControls;
using Telerik.VSX.WinControls.UI;
using Telerik.WizardFramework;

namespace Telerik.VSX.Controls.UI
{
    public partial class RadioButtonListUI : ScenarioWizardControl, IEnableStateUI
    {
        /// <summary>
        /// True while AddItems adds buttons, so the toggles caused by initial IsChecked values
        /// raise no SelectionChanged.
        /// </summary>
        private bool populating = false;
        private object selectionChangedEvent = new object();
        /// <summary>
        /// Name of the button last reported through SelectionChanged. It starts empty and is
        /// compared with GetSelectedItemName, which returns null when nothing is checked.
        /// </summary>
        private string lastSelectedItemName = string.Empty;

        public RadioButtonListUI()
        {
            InitializeComponent();
        }

        public event EventHandler SelectionChanged
        {
            add
            {
                Events.AddHandler(selectionChangedEvent, value);
            }
            remove
            {
                Events.RemoveHandler(selectionChangedEvent, value);
            }
        }

        public void AddItems(IList<RadioButtonListModelItem> items)
        {
            // The height is 60 pixels plus 22 per item, so 3 items give 126, and the width is
            // kept. Only the items in this call are counted.
            this.Size = new Size(this.Size.Width, 60 + (items.Count * 22));
            populating = true;
            foreach (RadioButtonListModelItem item in items)
            {
                RadRadioButton radioButton = new RadRadioButton();
                // A fresh GUID gives each button a unique Name. The change handler compares these
                // names, so a selection change is detected even when texts or tags repeat.
                radioButton.Name = Guid.NewGuid().ToString();
                radioButton.Text = item.Text;
                radioButton.Tag = item.Tag;
                radioButton.AutoSize = true;
                radioButton.IsChecked = item.IsChecked;
                // One selection change can fire this handler for more than one button; the name
                // comparison in the handler collapses these into at most one SelectionChanged.
                radioButton.ToggleStateChanged += new StateChangedEventHandler(SelectedRadioButtonChanged);
                radioButtonContainer.Controls.Add(radioButton);
            }
            populating = false;
        }

        public void ClearItems()
        {
            // Every child is cast to RadRadioButton; the container holds only the buttons that
            // AddItems added.
            foreach (RadRadioButton radioButton in radioButtonContainer.Controls)
            {
                // A newly built delegate still unsubscribes the earlier one, because delegate
                // equality compares the target and the method.
                radioButton.ToggleStateChanged -= new StateChangedEventHandler(SelectedRadioButtonChanged);
            }

            this.radioButtonContainer.Controls.Clear();
        }

        public string GetSelectedTag()
        {
            RadRadioButton selectedItem = GetSelectedItem();
            if (selectedItem != null)
            {
                // A Tag that is not a string makes this cast throw InvalidCastException.
                return (string)selectedItem.Tag;
            }
            return null;
        }

        public string GetSelectedText()
        {
            RadRadioButton selectedItem = GetSelectedItem();
            if (selectedItem != null)
            {
                return selectedItem.Text;
            }
            return null;
        }

        public void SetTitle(string title)
        {
            // A null or empty title hides the header element rather than showing an empty caption.
            SetTitleVisibility(!string.IsNullOrEmpty(title));
            this.groupBox1.Text = title;
        }

        private void SetTitleVisibility(bool visible)
        {
            // Takes the second child of the group box element as its header; the cast throws if
            // that child is not a GroupBoxHeader.
            GroupBoxHeader header = (GroupBoxHeader)groupBox1.GroupBoxElement.Children[1];
            if (visible)
            {
                header.Visibility = ElementVisibility.Visible;
            }
            else
            {
                header.Visibility = ElementVisibility.Hidden;
            }
        }

        private void SelectedRadioButtonChanged(object sender, EventArgs e)
        {
            if (populating)
            {
                return;
            }

            // With no button checked this is null, which differs from both the initial empty
            // string and any real name, so clearing a reported selection also raises the event.
            string selectedItemName = GetSelectedItemName();
            if (selectedItemName == lastSelectedItemName)
            {
                return;
            }

            this.lastSelectedItemName = selectedItemName;
            EventHelper.RaiseEvent(this, this.selectionChangedEvent);
        }

        private RadRadioButton GetSelectedItem()
        {
            // Returns the first checked button in container order, or null when none is checked.
            foreach (RadRadioButton item in radioButtonContainer.Controls)
            {
                if (item.IsChecked)
                {
                    return item;
                }
            }
            return null;
        }

        private string GetSelectedItemName()
        {
            RadRadioButton selectedItem = GetSelectedItem();

            if (selectedItem != null)
            {
                return selectedItem.Name;
            }

            return null;
        }

        #region IEnableStateUI Members

        /// <summary>
        /// Sets the enabled state.
        /// </summary>
        /// <param name="enabledState">if set to <c>true</c> [enabled state].</param>
        public void SetEnabledState(bool enabledState)
        {
            // Only greys out the group; the current selection is left unchanged.
            this.groupBox1.Enabled = enabledState;
        }

        /// <summary>
        /// Sets the disabled state message.
        /// </summary>
        /// <param name="message">The message.</param>
        public void SetDisabledStateMessage(string message)
        {
        }

        #endregion

        /// <summary>
        /// Checks the first button whose Tag equals selectedTag. When nothing matches, the
        /// selection is left unchanged, and a null selectedTag throws NullReferenceException.
        /// Because populating is false here, checking a button can raise SelectionChanged.
        /// </summary>
        public void SetSelectedTag(string selectedTag)
        {
            foreach (RadRadioButton item in radioButtonContainer.Controls)
            {
                if (selectedTag.Equals(item.Tag as string))
                {
                    item.IsChecked = true;
                    break;
                }
            }
        }
    }
}
