/*
 * Defines the wizard pages for configuring a SqlDataSource: choosing a connection, the connection
 * string, then the parameters, in that order, all sharing one SqlDataSourceCommonStorage built
 * from the page set's input and output.
 */
using System.Web.UI.WebControls;
using Telerik.VSX.WizardEngine;
using Telerik.Web.UI.VSX.ScenarioCreation.Pages;
using Telerik.WizardFramework.Navigation;

namespace Telerik.Web.UI.VSX.ScenarioCreation.PageSets
{
    internal class SqlDataSourcePageSet : PageSet<SqlDataSourceCommonStorage>
    {
        private string sqlDataSourceTypeName = typeof(SqlDataSource).Name;

        public SqlDataSourcePageSet()
        {
            this.AddNewPage<PredefinedPageDef<SqlDataSourceCommonStorage, SqlDataSourceDataConnectionSelector>>("Choose Connection", "Choose your data connection");
            this.AddNewPage<SqlDataSourceConnectionString>();
            this.AddNewPage<PredefinedPageDef<SqlDataSourceCommonStorage, SqlDataSourceConfigureParametersUI>>("Configure parameters", "Configure the parameters of the Data source");
        }

        public override ICondition VisibilityCondition
        {
            get
            {
                // The set is visible when SelectedDataSourceType is missing or equals the short
                // type name "SqlDataSource".
                return new PropertyMissingOrMatchCondition("SelectedDataSourceType", sqlDataSourceTypeName);
            }
        }

        protected override SqlDataSourceCommonStorage CreateCommonStorage()
        {
            return new SqlDataSourceCommonStorage(this.Input, this.Output);
        }
    }
}
