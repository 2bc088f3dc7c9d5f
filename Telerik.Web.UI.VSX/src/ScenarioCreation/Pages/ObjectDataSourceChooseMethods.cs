/*
 * Lets the user pick the Select, Update, Insert and Delete methods of the type held in the page's
 * storage, with one tab and one combo per operation. Init takes the type's methods from
 * ObjectDataSourceHelper, filters them per operation and fills each combo. Picking an item stores
 * its MethodItem in the storage and shows the method's signature in that tab's read-only box. The
 * page starts invalid and becomes valid once a Select method is picked. GetData then builds the
 * outputs from the storage, so SetStorage must run before Init, GetData or any combo change, since
 * all of them read DataStorage.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Telerik.VSX.WinControls.UI;
using Telerik.Web.UI.VSX.ScenarioCreation.BasePages;
using System.Reflection;
using Telerik.WizardFramework;
using System.ComponentModel;
using System.Web.UI.WebControls;
using Telerik.VSX.WizardEngine;

namespace Telerik.Web.UI.VSX.ScenarioCreation.Pages
{
    internal partial class ObjectDataSourceChooseMethods : TemplateWizardPage, IPredefinedPage<ObjectDataSourceCommonStorage>
    {
        #region Fields, Properties
        /// <summary>
        /// Set only through SetStorage; nothing here checks it for null before use.
        /// </summary>
        private ObjectDataSourceCommonStorage dataStorage;

        public ObjectDataSourceCommonStorage DataStorage
        {
            get { return dataStorage; }
        }
        #endregion

        public void SetStorage(ObjectDataSourceCommonStorage storage)
        {
            this.dataStorage = storage;
        }

        public ObjectDataSourceChooseMethods() : base()
        {
            InitializeComponent();

            // The tab strip is moved into the base page's panel and placed again after the
            // designer layout, which overrides the designer's location.
            AddToPanel(this.radTabStrip1);
            this.radTabStrip1.Location = new System.Drawing.Point(3, 9);
            // The page stays invalid until a Select method is chosen in ComboIndexChanged.
            SetValidState(false);
            radTabStrip1.SelectFirstVisibleItem();
        }

        #region Properties

        /// <summary>
        /// Filled by Init and reused as the source list for all four combos.
        /// </summary>
        private MethodInfo[] methods = null;

        #endregion

        #region Methods

        public override void Init(IWizardPageDef pageDefinition, IWizardContext wizardControlContext, IPropertyDataDictionary allGatheredData)
        {
            base.Init(pageDefinition, wizardControlContext, allGatheredData);
            // One method list feeds all four combos; FilterMethod decides which entries each
            // operation shows.
            this.methods = ObjectDataSourceHelper.GetMethods(DataStorage.TypeItem.Type);
            SetMethodInformation(this.methods, DataObjectMethodType.Delete, this.comboDeleteChooseMethod);
            SetMethodInformation(this.methods, DataObjectMethodType.Insert, this.comboInsertChooseMethod);
            SetMethodInformation(this.methods, DataObjectMethodType.Select, this.comboSelectChooseMethod);
            SetMethodInformation(this.methods, DataObjectMethodType.Update, this.comboUpdateChooseMethod);
        }

        public override IPropertyDataDictionary GetData()
        {
            IPropertyDataDictionary data = new PropertyDataDictionary();

            // True only when a Select method is stored and it takes at least one parameter, for
            // example GetItems(int id) gives true and GetItems() gives false.
            PropertyData shouldShowConfigureParametersPage = PropertyData.Create<bool>((DataStorage.SelectMethodItem != null && DataStorage.SelectMethodItem.MethodInfo.GetParameters().Length > 0));

            data["ShouldShowConfigureParametersPage"] = shouldShowConfigureParametersPage;

            string dataSourceDefinitionArgumentName = DataSourceHelper.GetOutputArgumentName("DataSourceDefinition", DataStorage.Outputs);

            ObjectDataSourceDescriptor descriptor = ObjectDataSourceHelper.GetDescriptor(DataStorage, null);
            data[dataSourceDefinitionArgumentName] = PropertyData.Create<string>(descriptor.ToString());

            string dataSourceTypeArgumentName = DataSourceHelper.GetOutputArgumentName("DataSourceType", DataStorage.Outputs);

            data[dataSourceTypeArgumentName] = PropertyData.Create<string>(typeof(ObjectDataSource).FullName);

            return data;
        }

        public void SetMethodInformation(MethodInfo[] methods, DataObjectMethodType methodType, RadComboBox radComboBox)
        {
            // The old index is reapplied after refilling, so the same position stays selected, not
            // necessarily the same method. With 3 new items, index 2 is kept, while index 5 is
            // dropped and the combo is left without a selection. An old index of -1 is always
            // reapplied, because any count is greater than -1.
            int selectIndex = radComboBox.SelectedIndex;
            radComboBox.Items.Clear();

            foreach (MethodInfo methodInfo in methods)
            {
                if (FilterMethod(methodInfo, methodType))
                {
                    MethodItem item = new MethodItem(methodInfo);
                    // The text shown is MethodItem.ToString(); the MethodItem itself is the value
                    // that ComboIndexChanged reads back.
                    RadComboBoxItem radComboBoxItem = new RadComboBoxItem(item.ToString(), item);
                    radComboBox.Items.Add(radComboBoxItem);
                }
            }

            if (radComboBox.Items != null && radComboBox.Items.Count > selectIndex)
            {
                radComboBox.SelectedIndex = selectIndex;
            }
        }

        private void ComboSelectChooseMethod_SelectedIndexChanged(object sender, EventArgs e) {
            ComboIndexChanged(this.txtSelectSignature, (RadComboBox)sender);
        }

        private void ComboUpdateChooseMethod_SelectedIndexChanged(object sender, EventArgs e) {
            ComboIndexChanged(this.txtUpdateSignature, (RadComboBox)sender);
        }

        private void ComboInsertChooseMethod_SelectedIndexChanged(object sender, EventArgs e) {

            ComboIndexChanged(this.txtInsertSignature, (RadComboBox)sender);
        }

        private void ComboDeleteChooseMethod_SelectedIndexChanged(object sender, EventArgs e) {
            ComboIndexChanged(this.txtDeleteSignature, (RadComboBox)sender);
        }

        /// <summary>
        /// Shared by all four combo handlers; it stores the chosen MethodItem in the storage slot
        /// for that combo and writes the method's signature into the given text box.
        /// </summary>
        private void ComboIndexChanged(RadTextBox radTextBox, RadComboBox radComboBox)
        {
            // Clearing a selection in the Select combo marks the page invalid; the other combos
            // are optional.
            if (radComboBox.SelectedValue == null)
            {
                if (radComboBox == this.comboSelectChooseMethod)
                {
                    SetValidState(false);
                }
                // On a cleared selection the storage value and the signature text keep their
                // previous contents.
                return;
            }

            MethodInfo methodInfo = ((MethodItem)radComboBox.SelectedValue).MethodInfo;
            // The match is on the control's Name string, so a renamed combo would store nothing
            // but would still show its signature.
            switch (((Control)radComboBox).Name)
            {
                case "comboInsertChooseMethod":
                    DataStorage.InsertMethodItem = (MethodItem)radComboBox.SelectedValue;
                    break;
                case "comboUpdateChooseMethod":
                    DataStorage.UpdateMethodItem = (MethodItem)radComboBox.SelectedValue;
                    break;
                case "comboSelectChooseMethod":
                    DataStorage.SelectMethodItem = (MethodItem)radComboBox.SelectedValue;
                    // Only the Select choice changes validity, and listeners are notified right
                    // after.
                    SetValidState(true);
                    OnValidStateChanged(EventArgs.Empty);
                    break;
                case "comboDeleteChooseMethod":
                    DataStorage.DeleteMethodItem = (MethodItem)radComboBox.SelectedValue;
                    break;
            }
                radTextBox.Text = ObjectDataSourceHelper.GetMethodSignature(methodInfo);
        }

        /// <summary>
        /// Select candidates must return a value, while Insert, Update and Delete candidates must
        /// take at least one parameter. For example, void Remove(int id) passes for Delete but not
        /// for Select, and Item[] GetAll() passes only for Select.
        /// </summary>
        private bool FilterMethod(MethodInfo methodInfo, DataObjectMethodType methodType)
        {
            if (methodType == DataObjectMethodType.Select)
            {
                if (methodInfo.ReturnType == typeof(void))
                {
                    return false;
                }
            }
            else
            {
                ParameterInfo[] parameterInfos = methodInfo.GetParameters();

                if (parameterInfos == null || parameterInfos.Length == 0)
                {
                    return false;
                }
            }

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components are released only on an explicit dispose, before the base
            // class cleans up.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
