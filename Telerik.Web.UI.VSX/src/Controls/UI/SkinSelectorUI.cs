/*
 * Shows skin packs as check boxes and a drop-down of default skin choices, and reports the user's
 * changes through two events. The owner fills it through ClearSkins, SetSkinPacks,
 * SetDefaultSkinSuggestions and SetDefaultSkinSelection. Each of these sets the refreshing flag
 * while it changes controls, so the change handlers raise no event for those changes. A click on a
 * pack's box raises CheckBoxCheckedChanged with the pack's name from the box's Tag. A pick in the
 * drop-down raises ListBoxCheckedChanged with the selected item.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.Web.UI.VSX.Helpers;
using Telerik.WizardFramework;

namespace Telerik.Web.UI.VSX.Controls.UI
{
    /// <summary>
    /// The skin packs of the chosen distribution, each with a check box (one the pack doesn't
    /// allow to clear is disabled), and the default skin to choose from the checked packs' skins.
    /// CheckBoxCheckedChanged gives the pack's name, ListBoxCheckedChanged the chosen skin.
    /// </summary>
    internal class SkinSelectorUI : Telerik.VSX.Controls.ScenarioWizardControl
    {
        /// <summary>
        /// A pack named P1 with skins A and B is shown as "P1 (A, B)".
        /// </summary>
        private const string PackTextFormat = "{0} ({1})";

        private readonly FlowLayoutPanel packsPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true };
        private readonly Label defaultSkinLabel = new Label { Text = "Default skin:", Dock = DockStyle.Left, Width = 90, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
        private readonly ComboBox defaultSkinComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
        /// <summary>
        /// True while a method sets controls itself, so the change handlers don't pass those
        /// changes on as the user's.
        /// </summary>
        private bool refreshing;

        public SkinSelectorUI()
        {
            this.Height = 150;
            Panel defaultSkinPanel = new Panel { Dock = DockStyle.Bottom, Height = 26 };
            // The Fill combo box is added before the Left label: docking lays out the last added
            // control first, so the label takes its width and the box fills the rest.
            defaultSkinPanel.Controls.Add(this.defaultSkinComboBox);
            defaultSkinPanel.Controls.Add(this.defaultSkinLabel);
            // The Fill panel is added first, so the top label and the bottom panel, added after
            // it, take their edges before it fills the space between.
            this.Controls.Add(this.packsPanel);
            this.Controls.Add(new Label { Text = "Skin packs:", Dock = DockStyle.Top, Height = 20 });
            this.Controls.Add(defaultSkinPanel);
            this.defaultSkinComboBox.SelectedIndexChanged += this.DefaultSkinComboBox_SelectedIndexChanged;
        }

        public event EventHandler<EventArg> CheckBoxCheckedChanged;

        public event EventHandler<EventArg> ListBoxCheckedChanged;

        public void ClearSkins()
        {
            this.refreshing = true;
            this.packsPanel.Controls.Clear();
            // Clearing the items can change the selection; the flag keeps that from reaching
            // ListBoxCheckedChanged.
            this.defaultSkinComboBox.Items.Clear();
            this.refreshing = false;
        }

        public void SetSkinPacks(IList<SkinPack> skinPacks)
        {
            this.refreshing = true;
            // Boxes are appended to any already shown; ClearSkins empties the panel first when a
            // new list is to replace it.
            foreach (SkinPack skinPack in skinPacks)
            {
                CheckBox packCheckBox = new CheckBox
                {
                    Text = string.Format(PackTextFormat, skinPack.PackName, string.Join(", ", skinPack.Skins.ToArray())),
                    Tag = skinPack.PackName,
                    Checked = skinPack.Checked,
                    Enabled = skinPack.AllowsUncheck,
                    AutoSize = true
                };
                // The handler is attached after Checked is set, so building the box raises no
                // event.
                packCheckBox.CheckedChanged += this.PackCheckBox_CheckedChanged;
                this.packsPanel.Controls.Add(packCheckBox);
            }

            this.refreshing = false;
        }

        public void SetDefaultSkinSuggestions(List<string> skins)
        {
            this.refreshing = true;
            this.defaultSkinComboBox.Items.Clear();
            this.defaultSkinComboBox.Items.AddRange(skins.ToArray());
            this.refreshing = false;
        }

        public void SetDefaultSkinSelection(string skin)
        {
            this.refreshing = true;
            this.defaultSkinComboBox.SelectedItem = skin;
            this.refreshing = false;
        }

        private void PackCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.refreshing && this.CheckBoxCheckedChanged != null)
            {
                // The event carries the pack's name from Tag, not the new checked state.
                this.CheckBoxCheckedChanged(this, new EventArg(((CheckBox)sender).Tag));
            }
        }

        private void DefaultSkinComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.refreshing && this.ListBoxCheckedChanged != null)
            {
                this.ListBoxCheckedChanged(this, new EventArg(this.defaultSkinComboBox.SelectedItem));
            }
        }
    }
}
