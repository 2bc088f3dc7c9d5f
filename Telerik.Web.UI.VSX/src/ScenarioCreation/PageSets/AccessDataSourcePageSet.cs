/*
 * Defines a two-page wizard sequence for an AccessDataSource: choosing the Access database file,
 * then configuring parameters, with CreateCommonStorage building the AccessDataSourceCommonStorage
 * from Input and Output. The set is visible when SelectedDataSourceType is absent or equals
 * accessDataSourceTypeName.
 */
using Telerik.VSX.WizardEngine;
using Telerik.WizardFramework.Navigation;
using Telerik.Web.UI.VSX.ScenarioCreation.Pages;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI.VSX.ScenarioCreation.PageSets
{
    internal class AccessDataSourcePageSet : PageSet<AccessDataSourceCommonStorage>
    {
        /// <summary>
        /// typeof(...).Name gives the bare type name "AccessDataSource", without its namespace.
        /// </summary>
        string accessDataSourceTypeName = typeof(AccessDataSource).Name;

        public AccessDataSourcePageSet()
        {
            AddNewPage<PredefinedPageDef<AccessDataSourceCommonStorage, AccessDataSourceChooseDataFile>>("Choose a Database", "Choose the Microsoft Access database file you want to connect to");
            AddNewPage<PredefinedPageDef<AccessDataSourceCommonStorage, AccessDataSourceConfigureParameters>>("Configure parameters", "Configure the parameters of the Data source");
        }

        public override ICondition VisibilityCondition
        {
            get { return new PropertyMissingOrMatchCondition("SelectedDataSourceType", accessDataSourceTypeName); }
        }

        protected override AccessDataSourceCommonStorage CreateCommonStorage()
        {
            return new AccessDataSourceCommonStorage(Input, Output);
        }
    }
}
