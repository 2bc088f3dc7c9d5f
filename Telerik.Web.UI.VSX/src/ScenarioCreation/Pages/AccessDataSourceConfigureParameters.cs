/*
 * Access-database variant of the SQL parameter page. It reuses the base page's queries and UI but
 * is typed to AccessDataSourceCommonStorage. Init restores a data source ID gathered earlier,
 * looking up its output name through the storage's Outputs list. GetData then returns a new
 * dictionary with two entries: the descriptor string and the AccessDataSource type name, each
 * under the output name mapped for it. The IWizardPage events are implemented explicitly and
 * forward to the base class events.
 */
using System;
using System.Text.RegularExpressions;
using System.Web.UI.WebControls;
using Telerik.VSX.WizardEngine;
using Telerik.WizardFramework;
using Telerik.WizardFramework.UI;

namespace Telerik.Web.UI.VSX.ScenarioCreation.Pages
{
    internal class AccessDataSourceConfigureParameters : SqlDataSourceConfigureParameters, IPredefinedPage<AccessDataSourceCommonStorage>
    {
        public AccessDataSourceConfigureParameters()
        {

        }

        public void SetStorage(AccessDataSourceCommonStorage storage)
        {
            // The same object is later cast back in GetDataStorage, so it must stay an
            // AccessDataSourceCommonStorage.
            base.SetStorage(storage);
        }
        public AccessDataSourceCommonStorage GetDataStorage()
        {
            // The cast fails if DataStorage holds any other storage type.
            return (AccessDataSourceCommonStorage)this.DataStorage;
        }

        public override void Init(IWizardPageDef pageDefinition, 
                                  IWizardContext wizardControlContext, 
                                  IPropertyDataDictionary allGatheredData)
        {
            // Base initialization runs first, then the ID lookup below reads
            // this.DataStorage.Outputs.
            base.Init(pageDefinition,wizardControlContext, allGatheredData);

            // Load the data source ID.
            string dataSourceIdOutputParameterName = DataSourceHelper.GetOutputArgumentName("DataSourceId", this.DataStorage.Outputs);
            // If the name is unmapped or nothing was gathered under it, DataSourceId keeps its
            // current value and the descriptor gets no ID.
            if (dataSourceIdOutputParameterName != null &&
                allGatheredData.ContainsKey(dataSourceIdOutputParameterName))
            {
                // Value is converted with ToString, so any stored value type becomes its string
                // form.
                this.GetDataStorage().DataSourceId = allGatheredData[dataSourceIdOutputParameterName].Value.ToString();
            }
        }

        public override IPropertyDataDictionary GetData()
        {
            // A fresh dictionary on each call, so only the two entries added below are returned.
            PropertyDataDictionary obj = new PropertyDataDictionary();

            // Data source definition
            string dataSourceDefinitionOutputParameterName = DataSourceHelper.GetOutputArgumentName("DataSourceDefinition", this.DataStorage.Outputs);
            AccessDataSourceDescriptor definition = this.GetDescriptor();
            obj[dataSourceDefinitionOutputParameterName] = PropertyData.Create(definition.ToString());

            // Data source type
            string dataSourceTypeOutputParameterName = DataSourceHelper.GetOutputArgumentName("DataSourceType", this.DataStorage.Outputs);
            // Stores the full type name, "System.Web.UI.WebControls.AccessDataSource".
            obj[dataSourceTypeOutputParameterName] = PropertyData.Create(typeof(AccessDataSource).FullName);

            return obj;
        }
        // Gets the DataSource descriptor.
        private AccessDataSourceDescriptor GetDescriptor()
        {
            AccessDataSourceDescriptor descriptor = new AccessDataSourceDescriptor();
            // Each whitespace run, including line breaks, becomes one space before trimming. For
            // example, "SELECT *\r\n   FROM T " becomes "SELECT * FROM T".
            descriptor.DeleteCommand = Regex.Replace(this.DeleteQuery, @"\s+", " ").Trim();
            descriptor.InsertCommand = Regex.Replace(this.InsertQuery, @"\s+", " ").Trim();
            descriptor.SelectCommand = Regex.Replace(this.SelectQuery, @"\s+", " ").Trim();
            descriptor.UpdateCommand = Regex.Replace(this.UpdateQuery, @"\s+", " ").Trim();
            // The data file path is taken from storage as is.
            descriptor.DataFile = this.GetDataStorage().DataFileRelativeLocation;

            // The ID is set only when Init found one, otherwise the descriptor's own ID is left
            // untouched.
            if (this.GetDataStorage().DataSourceId != null)
            {
                descriptor.ID = this.GetDataStorage().DataSourceId;
            }
         
            return descriptor;
        }
        #region IWizardPage interface
        /// <summary>
        /// Handlers added through the IWizardPage interface attach to the base class events, so
        /// both routes share one set of subscribers.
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
