/*
 * A wizard page that lists the available types in a combo box and records the chosen one as
 * ContextTypeName in the shared LinqDataSourceCommonStorage. SetStorage must be called before
 * Init, because Init fills the combo through PopulateTypes, which reads DataStorage. The type list
 * is fetched once and cached. Toggling the DataContext check box refilters that list and tries to
 * keep the previous selection. The page stays invalid until the combo has a selected value, and
 * GetData returns an empty dictionary because the choice travels through the storage instead.
 */
using System;
using System.Collections.Generic;
using Telerik.VSX.WizardEngine;
using System.Windows.Forms;
using Telerik.WizardFramework;
using Telerik.WizardFramework.UI;
using Telerik.Web.UI.VSX.ScenarioCreation.BasePages;
using Telerik.WizardFramework.Navigation;
using Telerik.VSX.WinControls.UI;

namespace Telerik.Web.UI.VSX.ScenarioCreation.Pages
{
    internal partial class LinqDataSourceChooseType : TemplateWizardPage, IPredefinedPage<LinqDataSourceCommonStorage>
    {
        LinqDataSourceCommonStorage dataStorage;
        /// <summary>
        /// Filled on the first PopulateTypes call; later refills only filter this list and do not
        /// query the service provider again.
        /// </summary>
        List<TypeItem> typeItems;

        public LinqDataSourceChooseType()
            : base()
        {
            InitializeComponent();
            // Starts invalid; only a combo selection change can mark the page valid.
            SetValidState(false);
        }

        public LinqDataSourceCommonStorage DataStorage
        {
            get
            {
                return dataStorage;
            }
        }

        public void SetStorage(LinqDataSourceCommonStorage storage)
        {
            dataStorage = storage;
        }

        public override void Init(IWizardPageDef pageDefinition, IWizardContext wizardControlContext, IPropertyDataDictionary allGatheredData)
        {
            base.Init(pageDefinition, wizardControlContext, allGatheredData);
            //init LinqDataSource-specific UI and data

            PopulateTypes();
        }

        public override IPropertyDataDictionary GetData()
        {
            return new PropertyDataDictionary(); //nothing is selected from this page.
        }

        void ChkShowOnlyComponents_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            PopulateTypes();
        }

        void PopulateTypes()
        {
            if (typeItems == null)
            {
                typeItems = DataSourceHelper.GetAvailableTypes(this.WizardContext.ServiceProvider, false);
            }

            // Captured before the items are cleared so that the previous choice can be restored
            // afterwards.
            TypeItem selectedTypeItem = DataStorage.ContextTypeName;

            comboChooseDataContext.Items.Clear();

            bool showOnlyDataContexts = chkShowOnlyDataContexts.Checked;
            for (int i = 0; i < typeItems.Count; i++)
            {
                RadComboBoxItem newItem = new RadComboBoxItem(typeItems[i].TypeName, typeItems[i]);

                // With the filter on, only items whose Filtered flag is set are added; with it
                // off, every item is added. For example, three types of which one is Filtered
                // yield one entry or three.
                if (showOnlyDataContexts && typeItems[i].Filtered)
                {
                    comboChooseDataContext.Items.Add(newItem);
                }
                else if (!showOnlyDataContexts)
                {
                    comboChooseDataContext.Items.Add(newItem);
                }
            }

            SelectTypeItem(selectedTypeItem);
        }

        /// <summary>
        /// If the stored type is still among the listed items, it is reselected; otherwise the
        /// first item is chosen, and an empty list leaves nothing selected.
        /// </summary>
        private void SelectTypeItem(TypeItem selectedItem)
        {
            foreach (RadComboBoxItem item in comboChooseDataContext.Items)
            {
                if ((TypeItem)item.Value == selectedItem)
                {
                    comboChooseDataContext.SelectedItem = item;
                    return;
                }
            }

            if (comboChooseDataContext.Items.Count > 0)
            {
                comboChooseDataContext.SelectedIndex = 0;
            }
        }

        void ComboChooseBusinessObject_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Validity follows whether anything is selected, and the storage is updated on each
            // selection change, including to null.
            SetValidState(comboChooseDataContext.SelectedValue != null);
            DataStorage.ContextTypeName = (TypeItem)comboChooseDataContext.SelectedValue;
        }

        #region IPredefinedPage<LinqDataSourceCommonStorage> Members

        /// <summary>
        /// These explicit implementations forward the IWizardPage events to the base class's events
        /// of the same name.
        /// </summary>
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

        #endregion
    }
}
