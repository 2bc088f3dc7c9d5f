/*
 * Wraps a data connection for display in a list: ToString gives the connection's name, and
 * DataConnection returns the wrapped object unchanged.
 */
using Microsoft.VSDesigner.VSDesignerPackage;

namespace Telerik.Web.UI.VSX.ScenarioCreation
{
    internal sealed class DataConnectionItem
    {
        private DataConnection dataConnection;

        public DataConnectionItem(DataConnection dataConnection)
        {
            this.dataConnection = dataConnection;
        }

        public DataConnection DataConnection
        {
            get
            {
                return dataConnection;
            }
        }

        public override string ToString()
        {
            return dataConnection.Name;
        }
    }
}
