/*
 * Configures the Visual Studio toolbox for Telerik WinForms controls. It uses a wizard context
 * with no project, plus the toolbox icon and form background from resources. The latest toolbox
 * assembly load info is looked up by the Telerik.WinControls name.
 */
using System;
using Telerik.VSX;
using Telerik.VSX.WizardFramework;
using Telerik.WinControls.VSX.Helpers;
using Telerik.WinControls.VSX.Properties;

namespace Telerik.WinControls.VSX.ProjectConfigurators
{
	internal class WFToolboxConfigurator : ToolboxConfiguratorBase
	{
		public WFToolboxConfigurator(IServiceProvider serviceProvider)
			: base 
				(serviceProvider, 
					new WFWizardContext(null, serviceProvider), 
					Resources.ConfigureToolbox, 
					Resources.WizardFormBackground)
		{			
    		// Runs after the base constructor, so the resolver is filled once the configurator is
    		// built.
    		WFControlResolverPopulator.PopulateControlResolver();
		}

		protected override string GetLatestToolboxAssemblyLoadInfo()
		{
			Telerik.VSX.Helpers.ToolboxItemsSeeker tis = new Telerik.VSX.Helpers.ToolboxItemsSeeker(context.DTE);
			return tis.GetLatestAssemblyLoadInfo("Telerik.WinControls");
		}
	}
}
