/*
 * Wizard control model for a radio-button list: a title, the selected entry's tag and text, and
 * the list of entries.
 */
using System.Collections.Generic;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.VSX.Controls.Models
{
    public class RadioButtonListModel : IWizardControlModel
    {
        private List<RadioButtonListModelItem> items;

        public string SelectedTag { get; set; }

        public string SelectedText { get; set; }

        public string Title { get; set; }

        public List<RadioButtonListModelItem> Items
        {
            get
            {
                // The list is created on first read, so callers can add entries without ever
                // getting null; there is no setter to replace it.
                if (this.items == null)
                {
                    this.items = new List<RadioButtonListModelItem>();
                }

                return this.items;
            }
        }
    }
}
