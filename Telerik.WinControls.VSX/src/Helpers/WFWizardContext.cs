/*
 * Supplies WinForms configuration and product info to the shared wizard context. Its constructors
 * forward the project, the service provider and an optional target framework unchanged.
 */
using System;
using Telerik.VSX;
using Telerik.VSX.Helpers;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WizardFramework;

namespace Telerik.WinControls.VSX.Helpers
{
	class WFWizardContext : WizardContextUIComponentsBase
	{
	    public WFWizardContext(IProjectWrap project, IServiceProvider serviceProvider) : base(project, serviceProvider)
	    {
	    }

	    public WFWizardContext(IProjectWrap project, IServiceProvider serviceProvider, TargetFramework targetFramework) : base(project, serviceProvider, targetFramework)
	    {
	    }

	    protected override ConfigurationBase CreateConfiguration()
	    {
	        // Each call creates a new WFConfiguration.
	        return new WFConfiguration();
	    }

	    protected override ProductInfo GetProductInfo()
	    {
	        return WFProductInfo.Get();
	    }
	}
}
