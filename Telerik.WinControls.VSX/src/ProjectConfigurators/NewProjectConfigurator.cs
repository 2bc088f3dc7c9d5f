/*
 * Configures newly created WinForms projects using the new-project style, which is built from the
 * stored service provider and target framework. Constructing the configurator fills the control
 * resolver right away. Project wraps come from the shared WinForms factory.
 */
using System;
using EnvDTE;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.ProjectConfiguration;
using Telerik.WinControls.VSX.Helpers;

namespace Telerik.WinControls.VSX.ProjectConfigurators
{
    internal class NewProjectConfigurator : DiscontinuousProjectConfiguration
    {
        private readonly IServiceProvider serviceProvider;
        private readonly TargetFramework targetFramework;
        
		public NewProjectConfigurator(IServiceProvider serviceProvider, TargetFramework targetFramework)        
        {
			this.serviceProvider  = serviceProvider;
            this.targetFramework 
                = targetFramework;
			
			WFControlResolverPopulator.PopulateControlResolver();
		}
		
		protected override IProjectWrap GetProjectWrap(Project project)
        {
            return ProjectWrapFactory.Instance.GetForProject(project);
        }

		protected override ProjectConfigurator GetProjectConfigurator()
		{
			// Each call builds a new ProjectConfigurator and a new style.
			return new ProjectConfigurator(
                ProjectConfigurationStyles.NewProject(serviceProvider, targetFramework));
		}
	}
}
