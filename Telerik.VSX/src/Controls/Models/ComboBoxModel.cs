/*
 * Holds a labeled combo box's state: its label, the selected item's text and value, the item list
 * and a sync flag.
 */
using System.Collections.Generic;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.VSX.Controls.Models
{
    public class ComboBoxModel : IWizardControlModel
    {        
        private IList<ListModelItem> items;        

        public string Label { get; set; }

        public string SelectedItemText { get; set; }

        public string SelectedItemValue { get; set; }

        public IList<ListModelItem> Items
        {
            // The list is created on first read, so Items never returns null and callers can add
            // to it directly.
            get { return this.items ?? (this.items = new List<ListModelItem>()); }
        }

        public bool SyncNeeded { get; set; }
    }
}
