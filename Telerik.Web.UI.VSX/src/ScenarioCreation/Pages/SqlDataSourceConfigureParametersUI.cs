/*
 * Adapts a SqlDataSource parameter-configuration page so the wizard engine can read its results as
 * typed storage and named outputs. Init copies a previously gathered data source ID into the
 * shared storage. GetData later builds a descriptor from the four query texts and the stored
 * connection details, then publishes it, with the connection and data source type, under output
 * names resolved from storage. Init must run before GetData for that ID to reach the descriptor.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telerik.VSX.WizardEngine;
using Telerik.WizardFramework.UI;
using Microsoft.VSDesigner.VSDesignerPackage;
using Telerik.WizardFramework;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI.VSX.ScenarioCreation.Pages
{
    internal class SqlDataSourceConfigureParametersUI:SqlDataSourceConfigureParameters, IPredefinedPage<SqlDataSourceCommonStorage>
    {
        public SqlDataSourceConfigureParametersUI()
            : base()
        { }
        public SqlDataSourceCommonStorage GetDataStorage()
        {
            // Throws InvalidCastException at run time if the stored object is not a
            // SqlDataSourceCommonStorage.
            return (SqlDataSourceCommonStorage)(object)DataStorage;

        }

        public void SetStorage(SqlDataSourceCommonStorage storage)
        {
            base.SetStorage(storage);
        }

        
        public override void Init(IWizardPageDef pageDefinition, IWizardContext wizardControlContext, IPropertyDataDictionary allGatheredData)
        {
            base.Init(pageDefinition, wizardControlContext, allGatheredData);
            // The name is null when the outputs define no DataSourceId argument, and the key may
            // be absent; in either case DataSourceId keeps whatever value it had.
            string dsIdArgumentName = DataSourceHelper.GetOutputArgumentName("DataSourceId", DataStorage.Outputs);
            if (dsIdArgumentName != null && allGatheredData.ContainsKey(dsIdArgumentName))
            {
                GetDataStorage().DataSourceId = allGatheredData[dsIdArgumentName].Value.ToString();
            }
        }

        #region Data retrieval
        public override IPropertyDataDictionary GetData()
        {
            PropertyDataDictionary gatheredData = new PropertyDataDictionary();

            string descriptionKey = DataSourceHelper.GetOutputArgumentName("DataSourceDefinition", DataStorage.Outputs);
            string configurationKey = DataSourceHelper.GetOutputArgumentName("DataConnection", DataStorage.Outputs);

            SqlDataSourceDescriptor descriptor = GetDescriptor();

            gatheredData[descriptionKey] = PropertyData.Create(descriptor.ToString());
            // The DataConnection output is written only for a named connection string; an inline
            // connection string is carried only inside the descriptor.
            if (GetDataStorage().ConnectionStringName != null)
            {
                gatheredData[configurationKey] = PropertyData.Create(GetConnection());
            }

            string arg = DataSourceHelper.GetOutputArgumentName("DataSourceType", DataStorage.Outputs);
            // Publishes the full type name, "System.Web.UI.WebControls.SqlDataSource".
            gatheredData[arg] = PropertyData.Create(typeof(System.Web.UI.WebControls.SqlDataSource).FullName);
            return gatheredData;
        }

        private object GetConnection()
        {
            return new DataConnection(GetDataStorage().ConnectionStringName, GetDataStorage().DataConnection.ProviderName, GetDataStorage().DataConnection.RunTimeConnectionString);
        }

        private SqlDataSourceDescriptor GetDescriptor()
        {
            SqlDataSourceDescriptor descriptor = new SqlDataSourceDescriptor();
            // Collapses every whitespace run to one space and trims, so "SELECT *\r\n  FROM T "
            // becomes "SELECT * FROM T".
            descriptor.DeleteCommand = Regex.Replace(DeleteQuery, "\\s+", " ").Trim(); ;
            descriptor.InsertCommand = Regex.Replace(InsertQuery, "\\s+", " ").Trim(); ;
            descriptor.SelectCommand = Regex.Replace(SelectQuery, "\\s+", " ").Trim(); ;
            descriptor.UpdateCommand = Regex.Replace(UpdateQuery, "\\s+", " ").Trim(); ;
            // Left unset when Init found no gathered ID.
            if (GetDataStorage().DataSourceId != null)
            {
                descriptor.ID = GetDataStorage().DataSourceId;
            }

            if (GetDataStorage().ConnectionStringName != null)
            {
                // For the name "MyConn" this yields "<%$ ConnectionStrings:MyConn %>", an ASP.NET
                // expression that reads the string from configuration at run time.
                descriptor.ConnectionString = String.Format("<%$ ConnectionStrings:{0} %>", GetDataStorage().ConnectionStringName);
            }
            else
            {
                descriptor.ConnectionString = GetDataStorage().DataConnection.RunTimeConnectionString;
            }
            // The provider comes from DataConnection in both branches.
            descriptor.ProviderName = GetDataStorage().DataConnection.ProviderName;
            return descriptor;
        }

        #endregion
        #region IWizardPage Members


        event EventHandler IWizardPage.InformationGatheringReady
        {
            // These explicit implementations route IWizardPage subscriptions to the base page's
            // events, so handlers added through the interface are raised by the base page.
            add { base.InformationGatheringReady += value; }
            remove { base.InformationGatheringReady -= value;  }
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
