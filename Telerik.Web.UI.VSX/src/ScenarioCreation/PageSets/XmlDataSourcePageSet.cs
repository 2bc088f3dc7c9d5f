using System.Web.UI.WebControls;
using Telerik.VSX.WizardEngine;
using Telerik.Web.UI.VSX.ScenarioCreation.Pages;
using Telerik.WizardFramework.Navigation;

namespace Telerik.Web.UI.VSX.ScenarioCreation.PageSets
{
    /// <summary>
    /// One page for an XmlDataSource: its data file, XPath and transform file.
    /// </summary>
    internal class XmlDataSourcePageSet : PageSet<XmlDataSourceCommonStorage>
    {
        private string xmlDataSourceTypeName = typeof(XmlDataSource).Name;

        public XmlDataSourcePageSet()
        {
            AddNewPage<PredefinedPageDef<XmlDataSourceCommonStorage, XmlDataSourceConfigureParameters>>("Configure parameters", "Configure the parameters of the Data source");
        }

        /// <summary>
        /// The set is shown when no data source type has been selected yet, or when the selection
        /// is XmlDataSource.
        /// </summary>
        public override ICondition VisibilityCondition
        {
            get { return new PropertyMissingOrMatchCondition("SelectedDataSourceType", xmlDataSourceTypeName); }
        }

        protected override XmlDataSourceCommonStorage CreateCommonStorage()
        {
            return new XmlDataSourceCommonStorage(Input, Output);
        }
    }
}
