/*
 * A wizard page where the user picks which ASP.NET data source control the generated code will
 * use; the choice is passed on through a storage object shared with other pages. Init builds a map
 * from short type names to assembly-qualified names. It then fills the list view with the types
 * that resolve, each with its toolbox bitmap, and selects either the saved choice or the first
 * item. Selecting an item writes its short type name into DataStorage and marks the page valid,
 * and GetData then reports that name together with the data source id. DataStorage must be
 * assigned before Init, because Init reads its inputs and writes its id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WinControls.UI;
using Telerik.VSX.WizardEngine;
using Telerik.Web.UI.VSX.ScenarioCreation.BasePages;
using Telerik.WizardFramework;
using Telerik.WizardFramework.UI;
using Telerik.VSX.WizardEngine.Actions;
using Telerik.VSX.WizardEngine.Configuration;

namespace Telerik.Web.UI.VSX.ScenarioCreation.Pages
{
    partial class DataSourceTypeSelector : TemplateWizardPage, IPredefinedPage<DataSourceSelectorCommonStorage>
    {
        private DataSourceSelectorCommonStorage dataStorage;
        /// <summary>
        /// Maps short names such as "SqlDataSource" to assembly-qualified names that TypeResolver
        /// turns into types; it is built once per page instance.
        /// </summary>
        private Dictionary<string, string> supportedDataSourceTypes;

        public DataSourceTypeSelector()
        {
            InitializeComponent();
        }

        public DataSourceSelectorCommonStorage DataStorage
        {
            get
            {
                return this.dataStorage;
            }

            set
            {
                this.dataStorage = value;
            }
        }

        public override void Init(IWizardPageDef pageDefinition, IWizardContext wizardControlContext, IPropertyDataDictionary allGatharedData)
        {
            // base.Init runs first so that WizardContext is available for the target framework
            // check below.
            base.Init(pageDefinition, wizardControlContext, allGatharedData);
            if (supportedDataSourceTypes == null)
            {
                this.supportedDataSourceTypes = new Dictionary<string, string>();
                this.supportedDataSourceTypes.Add("AccessDataSource", "System.Web.UI.WebControls.AccessDataSource, System.Web, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
                this.supportedDataSourceTypes.Add("SqlDataSource", "System.Web.UI.WebControls.SqlDataSource, System.Web, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
                // LinqDataSource is offered only when the project targets Net35 or Net40; for any
                // other framework the map holds the remaining four types.
                if (this.WizardContext.Project.TargetFramework == TargetFramework.Net35 || this.WizardContext.Project.TargetFramework == TargetFramework.Net40)
                {
                    this.supportedDataSourceTypes.Add("LinqDataSource", "System.Web.UI.WebControls.LinqDataSource, System.Web.Extensions, Version=3.5.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35");
                }
                this.supportedDataSourceTypes.Add("ObjectDataSource", "System.Web.UI.WebControls.ObjectDataSource, System.Web, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
                this.supportedDataSourceTypes.Add("XmlDataSource", "System.Web.UI.WebControls.XmlDataSource, System.Web, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
            }
            this.InitializeListViewControls();
            // The id is reset to "DataSource1" on every Init, overwriting whatever the storage
            // held before.
            this.DataStorage.DataSourceId = "DataSource1";
            this.ActiveControl = this.listViewDataSourceType;
        }

        public void SetStorage(DataSourceSelectorCommonStorage storage)
        {
            this.dataStorage = storage;
        }

        public override IPropertyDataDictionary GetData()
        {
            PropertyDataDictionary result = new PropertyDataDictionary();
            // The key for the id is derived by DataSourceHelper from the storage outputs, while
            // the type always goes under "SelectedDataSourceType" as a short name such as
            // "SqlDataSource".
            string dataSourceId = DataSourceHelper.GetOutputArgumentName("DataSourceId", this.DataStorage.Outputs);
            result["SelectedDataSourceType"] = PropertyData.Create<string>(this.dataStorage.SelectedDataSource);
            result[dataSourceId] = PropertyData.Create<string>(this.DataStorage.DataSourceId);

            return result;
        }

        private void InitializeListViewControls()
        {
            // Clear empties both items and columns, so a repeated Init starts from an empty list.
            this.listViewDataSourceType.Clear();

            List<Type> dataSourceTypes = new List<Type>();
            // With no inputs, every supported type is offered. Otherwise only inputs whose
            // PropertyName equals a map key are used, in input order, and any other name is
            // skipped.
            if (this.DataStorage.Inputs.Count == 0)
            {
                foreach (string dataSourceTypeFullName in this.supportedDataSourceTypes.Values)
                {
                    dataSourceTypes.Add(TypeResolver.GetTypeFromString(dataSourceTypeFullName) );
                }
            }
            else
            {
                foreach (ArgumentInfo argument in this.DataStorage.Inputs)
                {                   
                    if (this.supportedDataSourceTypes.ContainsKey(argument.PropertyName))
                    {
                        dataSourceTypes.Add(TypeResolver.GetTypeFromString(this.supportedDataSourceTypes[argument.PropertyName]));
                    }
                }
            }

            if (dataSourceTypes != null)
            {
                ImageList images = new ImageList();
                images.ColorDepth = ColorDepth.Depth32Bit;
                foreach (Type type in dataSourceTypes)
                {
                    // A name that TypeResolver could not resolve gives a null entry, which gets no
                    // list item.
                    if (type != null)
                    {
                        var attributes = TypeDescriptor.GetAttributes(type);
                        Bitmap img = null; 
                        if (attributes != null)
                        {
                            var toolboxBitmapAttribute = attributes[typeof(ToolboxBitmapAttribute)] as ToolboxBitmapAttribute;
                            // AttributeCollection returns the default ToolboxBitmapAttribute when
                            // a type declares none; that case is skipped so the blank bitmap below
                            // is used instead.
                            if (toolboxBitmapAttribute != null && !toolboxBitmapAttribute.Equals(ToolboxBitmapAttribute.Default))
                            {
                                img = toolboxBitmapAttribute.GetImage(type, true) as Bitmap;
                            }
                        }
                        
                        //If image can not be extracted from the assembly use an empty one.
                        if (img == null)
                        {
                            img = new Bitmap(32, 32);
                        }

                        // Every image is 32 by 32 and is stored under the type's full name.
                        images.ImageSize =  new Size(32, 32);
                        images.Images.Add(type.FullName , img);
                        this.listViewDataSourceType.Items.Add(new DataSourceListViewItem(type));
                    }
                    // These run after each type is added, so by the end the list is sorted and the
                    // image list holds an image for every added type.
                    this.listViewDataSourceType.Sort();
                    this.listViewDataSourceType.LargeImageList = images;
                }
                
                if (!string.IsNullOrEmpty(this.DataStorage.SelectedDataSource))
                {
                    // preselect the saved data source
                    foreach (ListViewItem item in this.listViewDataSourceType.Items)
                    {
                        // Compares the short type name, the same form OnDataSourceTypeChosen
                        // stores, so returning to the page restores the earlier choice. If the
                        // saved name is not among the listed types, nothing is selected.
                        if (((DataSourceListViewItem)item).DataSourceType.Name == dataStorage.SelectedDataSource)
                        {
                            this.listViewDataSourceType.SelectedIndices.Add(item.Index);
                        }
                    }
                }
                else if (this.listViewDataSourceType.Items.Count > 0)
                {
                    // An empty list, i.e. when no input matched or no type resolved, gets no
                    // selection.
                    this.listViewDataSourceType.SelectedIndices.Add(0);
                }

            }
        }

        private void OnDataSourceTypeChosen(object sender, EventArgs e)
        {            
            // MultiSelect is off, so the first selected item is the only one. When the selection
            // is cleared, nothing here changes, and the last description and valid state stay as
            // they were.
            if ( this.listViewDataSourceType.SelectedItems.Count > 0 )
            {
                DataSourceListViewItem selection = (DataSourceListViewItem)this.listViewDataSourceType.SelectedItems[0];
                this.txtDescription.Text = selection.GetDescriptionText();
                DataStorage.SelectedDataSource = selection.DataSourceType.Name;
                this.SetValidState(true);
            }
        }

        private void ListViewDataSourceType_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double click raises InformationGatheringReady straight away, without checking the
            // selection first.
            OnInformationGatheringReady(EventArgs.Empty);
        }

        /// <summary>
        /// These explicit IWizardPage events forward to the base class events, so handlers attached
        /// through the interface receive what the base class raises.
        /// </summary>
        event EventHandler IWizardPage.InformationGatheringReady
        {
            add
            {
                base.InformationGatheringReady += value;
            }
            remove
            {
                base.InformationGatheringReady -= value;
            }
        }

        event EventHandler IWizardPage.ValidStateChanged
        {
            add
            {
                base.ValidStateChanged += value;
            }
            remove
            {
                base.ValidStateChanged -= value;
            }
        }

        event EventHandler IWizardPage.BusyStateChanged
        {
            add
            {
                base.BusyStateChanged += value;
            }
            remove
            {
                base.BusyStateChanged -= value;
            }
        }
    }
}
