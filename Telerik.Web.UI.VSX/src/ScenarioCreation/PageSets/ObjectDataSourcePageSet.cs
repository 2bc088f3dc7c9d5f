/*
 * Groups three wizard pages for configuring an ObjectDataSource: choose a type, choose its
 * methods, then set parameters. All three pages share one ObjectDataSourceCommonStorage built from
 * the page set's input and output. The set is shown only when no data source type has been picked
 * yet or when ObjectDataSource is the one picked.
 */
using System;
using System.Web.UI.WebControls;
using Telerik.VSX.WizardEngine;
using Telerik.Web.UI.VSX.ScenarioCreation.Pages;
using Telerik.WizardFramework.Navigation;

namespace Telerik.Web.UI.VSX.ScenarioCreation.PageSets
{
    class ObjectDataSourcePageSet : PageSet<ObjectDataSourceCommonStorage>
    {
        /// <summary>
        /// Evaluates to "ObjectDataSource", the value compared against SelectedDataSourceType.
        /// </summary>
        private string objectDataSourceTypeName = typeof(ObjectDataSource).Name;

        public ObjectDataSourcePageSet()
        {
            // The pages appear in the order they are added, so the type must be chosen before its
            // methods can be listed.
            base.AddNewPage<PredefinedPageDef<ObjectDataSourceCommonStorage, ObjectDataSourceChooseType>>("Configure parameters", "Configure the parameters of the Object Data source");
            base.AddNewPage<PredefinedPageDef<ObjectDataSourceCommonStorage, ObjectDataSourceChooseMethods>>();
            base.AddNewPage<ObjectDataSourceConfigureParameters>();
        }

        public override ICondition VisibilityCondition
        {
            get
            {
                // A missing SelectedDataSourceType also counts as a match, so the pages stay
                // visible before any choice is made.
                return new PropertyMissingOrMatchCondition("SelectedDataSourceType", objectDataSourceTypeName);
            }
        }

        /// <summary>
        /// Every page in the set receives this one storage, so a value one page writes is visible
        /// to the pages after it.
        /// </summary>
        protected override ObjectDataSourceCommonStorage CreateCommonStorage()
        {
            return new ObjectDataSourceCommonStorage(base.Input, base.Output);
        }
    }
}
