/*
 * Builds the data source wizard flow. A page where the user picks the data source type comes
 * first. Nested page sets for XML, Access, SQL, object and LINQ sources follow, all typed on one
 * DataSourceSelectorCommonStorage.
 */
using Telerik.VSX;
using Telerik.VSX.Controls;
using Telerik.Web.UI.VSX.ScenarioCreation.PageSets;
using Telerik.VSX.WizardEngine;
using Telerik.Web.UI.VSX.ScenarioCreation.Pages;
namespace Telerik.Web.UI.VSX.ScenarioCreation.PageSets
{
    internal class DataSourceSelectorPageSet : PageSet<DataSourceSelectorCommonStorage>
    {
        public DataSourceSelectorPageSet()
        {
            // Added before the nested page sets, so the type choice precedes them in the page
            // order.
            AddNewPage<PredefinedPageDef<DataSourceSelectorCommonStorage, DataSourceTypeSelector>>("Choose Data Source type", "Choose the type of Data Source you want to use");
            AddNewPageSet<XmlDataSourcePageSet>();
            AddNewPageSet<AccessDataSourcePageSet>();
            AddNewPageSet<SqlDataSourcePageSet>();
            AddNewPageSet<ObjectDataSourcePageSet>();
            AddNewPageSet<LinqDataSourcePageSet>();
        }
        /// <summary>
        /// The storage receives this page set's current Input and Output lists.
        /// </summary>
        protected override DataSourceSelectorCommonStorage CreateCommonStorage()
        {
            return new DataSourceSelectorCommonStorage(Input, Output);
        }
    }
}
