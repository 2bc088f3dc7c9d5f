/*
 * Reads and changes named connection strings in the wizard project's application settings through
 * the global connection service. The service is fetched on first use and refreshed once against
 * the current project. After that, every public method calls it with the context's service
 * provider and DTE project. Lookups by name scan the connections the service returns and take the
 * first exact match.
 */
using System.Data.SqlClient;
using Microsoft.Win32;
using EnvDTE;
using Telerik.VSX.WizardEngine;
using Microsoft.VSDesigner.VSDesignerPackage;

namespace Telerik.Web.UI.VSX.Actions
{
    internal class ConnectionStringHelper
    {
        public ConnectionStringHelper(WizardContext wizardContext)
        {
            this.wizardContext = wizardContext;
        }

        /// <summary>
        /// The service is fetched and refreshed only once per helper instance, on the first read of
        /// this property; later reads return the same service without refreshing again.
        /// </summary>
        private IGlobalConnectionService ConnectionService
        {
            get
            {
                if (connectionService == null)
                {
                    connectionService = wizardContext.GetService<IGlobalConnectionService>();
                    connectionService.RefreshApplicationSettings(wizardContext.ServiceProvider, wizardContext.Project.DteProject);
                }

                return connectionService;
            }
        }

        public bool CheckConnectionStringPresent(string name)
        {
            DataConnection existingConnection = GetExistingConnection(name);
            return existingConnection != null;
        }

        public void UpdateConnectionString(string name, string providerName, string connectionString)
        {
            // existing is null when no connection has this name, and that null is passed to the
            // service as the connection to replace.
            DataConnection existing = GetExistingConnection(name);
            DataConnection updated = new DataConnection(name, providerName, connectionString);
            ConnectionService.UpdateConnectionInAppSettings(wizardContext.ServiceProvider, wizardContext.Project.DteProject, existing, updated);
        }

        public void AddConnectionString(string name, string providerName, string connectionString)
        {
            AddConnectionString(new DataConnection(name, providerName, connectionString));
        }

        public void AddConnectionString(DataConnection dataConnection)
        {
            ConnectionService.AddConnectionToAppSettings(wizardContext.ServiceProvider, wizardContext.Project.DteProject, dataConnection);
        }

        #region Private/Internal methods
        private DataConnection GetExistingConnection(string name)
        {
            DataConnection[] connections = ConnectionService.GetConnections(wizardContext.ServiceProvider, wizardContext.Project.DteProject);

            foreach (DataConnection connection in connections)
            {
                // Plain string equality is ordinal and case-sensitive, so names that differ only
                // in case do not match.
                if (connection.Name == name)
                {
                    return connection;
                }
            }

            return null;
        }
        #endregion

        private WizardContext wizardContext;
        private IGlobalConnectionService connectionService;
    }
}
