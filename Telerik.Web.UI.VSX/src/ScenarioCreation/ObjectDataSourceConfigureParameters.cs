/*
 * Page definition that pairs ObjectDataSourceCommonStorage with the
 * ObjectDataSourceConfigureParameters page and gives it a fixed title and description.
 */
using System;

using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.WizardFramework;
using Telerik.Web.UI.VSX.ScenarioCreation.Pages;
using Telerik.Web.UI.VSX.Helpers;
using Telerik.WizardFramework.Navigation;


namespace Telerik.Web.UI.VSX.ScenarioCreation
{
    internal class ObjectDataSourceConfigureParameters : PredefinedPageDef<ObjectDataSourceCommonStorage, Pages.ObjectDataSourceConfigureParameters>
    {
        public ObjectDataSourceConfigureParameters()
        {
            this.Title = "Configure parameters";
            this.Description = "Configure the parameters of the Object Data source";
        }

        public override ICondition VisibilityCondition
        {
            get
            {
                   // A new condition object is built on every read, testing the gathered
                   // "ShouldShowConfigureParametersPage" property against true.
                   return new PropertyMissingOrMatchCondition("ShouldShowConfigureParametersPage", true);
            }
        }
    }
}
