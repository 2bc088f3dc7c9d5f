/*
 * Toolbox configurator for Telerik.Web.UI, created with a WebUIWizardContext whose first argument
 * is null and with the ConfigureToolbox and WizardFormBackground resources. It fills the control
 * resolver on construction. It reports the Telerik.Web.UI load information that
 * ToolboxItemsSeeker.GetLatestAssemblyLoadInfo finds among the toolbox items.
 */
using System;
using Telerik.VSX.WizardFramework;
using Telerik.VSX.WizardEngine;
using Telerik.Web.UI.VSX.Properties;
using Telerik.Web.UI.VSX.Helpers;

namespace Telerik.Web.UI.VSX.ProjectConfigurators
{
	internal class WebUIToolboxConfigurator : ToolboxConfiguratorBase
	{
        public WebUIToolboxConfigurator(IServiceProvider serviceProvider) : 
			base(serviceProvider, new WebUIWizardContext(null, serviceProvider),
			Resources.ConfigureToolbox, Resources.WizardFormBackground)
		{
            Telerik.Web.UI.VSX.TemplateProcessing.WebScenarioManager.PopulateControlResolver();
		}

		protected override string GetLatestToolboxAssemblyLoadInfo()
		{
			Telerik.VSX.Helpers.ToolboxItemsSeeker toolboxItemSeeker = new Telerik.VSX.Helpers.ToolboxItemsSeeker(this.context.DTE);
			return toolboxItemSeeker.GetLatestAssemblyLoadInfo("Telerik.Web.UI");
		}
	}
}
