/*
 * Describes an asp:SqlDataSource tag for generated markup. Each command, provider and connection
 * string property reads and writes the tag attribute of the same name through the base
 * GetAttribute and SetAttribute.
 */
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Data.Common;

namespace Telerik.Web.UI.VSX.ScenarioCreation
{
    class SqlDataSourceDescriptor : DataSourceDescriptor
    {
        #region Properties (5)

        /// <summary>
        /// The prefixed tag name written into the page markup.
        /// </summary>
        public override string TagName
        {
            get { return "asp:SqlDataSource"; }
        }

        /// <summary>
        /// Each command property maps to one attribute, so setting UpdateCommand, for example,
        /// writes the UpdateCommand attribute on the tag.
        /// </summary>
        public string SelectCommand
        {
            get { return GetAttribute("SelectCommand"); }
            set { SetAttribute("SelectCommand", value); }
        }

        public string UpdateCommand
        {
            get { return GetAttribute("UpdateCommand"); }
            set { SetAttribute("UpdateCommand", value); }
        }

        public string DeleteCommand
        {
            get { return GetAttribute("DeleteCommand"); }
            set { SetAttribute("DeleteCommand", value); }
        }

        public string InsertCommand
        {
            get { return GetAttribute("InsertCommand"); }
            set { SetAttribute("InsertCommand", value); }
        }

        /// <summary>
        /// Stored as an ordinary attribute next to ConnectionString.
        /// </summary>
        public string ProviderName
        {
            get { return GetAttribute("ProviderName"); }
            set { SetAttribute("ProviderName", value); }
        }

        public string ConnectionString
        {
            get { return GetAttribute("ConnectionString"); }
            set { SetAttribute("ConnectionString", value); }
        }


        #endregion Properties
    }
}
