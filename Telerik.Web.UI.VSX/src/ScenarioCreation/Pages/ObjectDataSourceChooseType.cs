/*
 * Wizard page that lets the user pick one business type from a combo box and writes the choice
 * into a shared storage object. Init fills the list after the base Init has supplied the wizard
 * context; toggling the checkbox rebuilds it, optionally limited to types whose Filtered flag is
 * set, while keeping the previous selection if it is still listed. The page stays invalid until a
 * type is selected, and SetStorage must be called before any selection, since the selection
 * handler writes to DataStorage.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualStudio.Shell;
using Telerik.VSX.WinControls.UI;
using Telerik.VSX.WizardEngine;
using Telerik.Web.UI.VSX.ScenarioCreation.BasePages;
using Telerik.WizardFramework;
using Telerik.WizardFramework.UI;

namespace Telerik.Web.UI.VSX.ScenarioCreation.Pages
{
    /// <summary>
    /// Defines Choose server-side page
    /// </summary>
    internal partial class ObjectDataSourceChooseType : TemplateWizardPage, IPredefinedPage<ObjectDataSourceCommonStorage>
    {
		/// <summary>
		/// Initializes a new instance
		/// </summary>
        public ObjectDataSourceChooseType()
        {
			this.InitializeComponent();

			this.SetValidState(false);
        }

		public ObjectDataSourceCommonStorage DataStorage
		{
			get
			{
				return this.dataStorage;
			}
		}


		public void SetStorage(ObjectDataSourceCommonStorage storage)
		{
			this.dataStorage = storage;
		}

        public override Telerik.WizardFramework.IPropertyDataDictionary GetData()
        {            
            return new PropertyDataDictionary();
		}

		private void ChkShowOnlyComponents_ToggleStateChanged(object sender, Telerik.VSX.WinControls.UI.StateChangedEventArgs args)
		{
			this.PopulateTypes();
		}

		public override void Init(IWizardPageDef pageDefinition, IWizardContext wizardControlContext, IPropertyDataDictionary allGatheredData)
        {
			base.Init(pageDefinition, wizardControlContext, allGatheredData);

			this.PopulateTypes();
		}

		private void PopulateTypes()
		{
			// The type list is fetched once on first use and reused by every later rebuild, so
			// types that become available afterwards are not picked up.
			if (this.typeItems == null)
			{
				this.typeItems = DataSourceHelper.GetAvailableTypes(this.WizardContext.ServiceProvider,
					true);
			}

			// Captured before Clear so the selection can be restored by reference to the same
			// TypeItem.
			object selectedType = this.comboChooseBusinessObject.SelectedValue;
			int selectedIndex = -1;

			this.comboChooseBusinessObject.Items.Clear();

			bool filtered = this.chkShowOnlyComponents.Checked;

			for (int i = 0; i < this.typeItems.Count; i++)
			{
				RadComboBoxItem comboItem = new RadComboBoxItem(typeItems[i].TypeName, typeItems[i]);
				if (selectedType != null && object.ReferenceEquals(typeItems[i], selectedType) &&
					(!filtered || typeItems[i].Filtered))
				{
					// Recorded before the Add below, so the count equals the index the item is
					// about to get; e.g. with the filter on and items A (unfiltered), B and C
					// (both Filtered) with C previously selected, A is skipped, B goes to 0 and C
					// gets index 1.
					selectedIndex = this.comboChooseBusinessObject.Items.Count;
				}
				if (filtered && typeItems[i].Filtered)
				{
					this.comboChooseBusinessObject.Items.Add(comboItem);
				}
				else if (!filtered)
				{
					this.comboChooseBusinessObject.Items.Add(comboItem);
				}
			}

			// Reapplies the old type at its new position; -1 when the old type is not listed
			// passes this check and leaves nothing selected.
			if (this.comboChooseBusinessObject.Items != null &&
				this.comboChooseBusinessObject.Items.Count > selectedIndex)
			{
				this.comboChooseBusinessObject.SelectedIndex = selectedIndex;
			}
		}

		private void ComboChooseBusinessObject_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.SetValidState(this.comboChooseBusinessObject.SelectedValue != null);
			this.DataStorage.TypeItem = (TypeItem)this.comboChooseBusinessObject.SelectedValue;
		}

		event EventHandler IWizardPage.InformationGatheringReady
		{
			add { base.InformationGatheringReady += value; }
			remove { base.InformationGatheringReady -= value; }
		}

		event EventHandler IWizardPage.ValidStateChanged
		{
			add { base.ValidStateChanged += value; }
			remove { base.ValidStateChanged -= value; }
		}

		event EventHandler IWizardPage.BusyStateChanged
		{
			add { base.BusyStateChanged += value; }
			remove { base.BusyStateChanged -= value; }
		}

		private ObjectDataSourceCommonStorage dataStorage;
		private List<TypeItem> typeItems;
    }
}
