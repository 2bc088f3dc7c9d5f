/*
 * Sets up the wizard pages for configuring a LinqDataSource: first choosing a context type, then
 * configuring parameters. Both pages share one LinqDataSourceCommonStorage, built from the page
 * set's Input and Output.
 */
using System;
using Telerik.VSX.WizardEngine;
using System.Windows.Forms;
using Telerik.WizardFramework.Navigation;
using Telerik.Web.UI.VSX.ScenarioCreation.Pages;

namespace Telerik.Web.UI.VSX.ScenarioCreation.PageSets
{
    internal class LinqDataSourcePageSet : PageSet<LinqDataSourceCommonStorage>
    {
        string linqDataSourceTypeName = "LinqDataSource";

        public LinqDataSourcePageSet()
            : base()
        {
            // Pages are added in this order, so the type choice comes before parameter
            // configuration.
            AddNewPage<PredefinedPageDef<LinqDataSourceCommonStorage, LinqDataSourceChooseType>>("Choose a Context Object",
                             "Select a context object that can be used to retrieve or update data.");

            AddNewPage<PredefinedPageDef<LinqDataSourceCommonStorage, LinqDataSourceConfigureParameters>>("Configure parameters", "Configure the parameters of the Data source");
        }

        public override ICondition VisibilityCondition
        {
            get
            {
                // Visibility depends on the SelectedDataSourceType property compared with
                // linqDataSourceTypeName; a new condition object is built on each read.
                return new PropertyMissingOrMatchCondition("SelectedDataSourceType", linqDataSourceTypeName);
            }
        }
        protected override LinqDataSourceCommonStorage CreateCommonStorage()
        {
            return new LinqDataSourceCommonStorage(base.Input, base.Output);
        }
    }
}
