/*
 * Configures a newly created project through the base discontinuous flow. It wraps the project
 * through the shared factory and builds a configurator from the new-project style, using the
 * stored service provider and target framework.
 */
using System;
using EnvDTE;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.Windows.Silverlight.VSX.Helpers;
using Telerik.VSX.ProjectConfiguration;

namespace Telerik.Windows.Silverlight.VSX.ProjectConfigurators
{
	internal class NewProjectConfigurator : DiscontinuousProjectConfiguration
	{
		private System.IServiceProvider serviceProvider;
		private TargetFramework targetFramework;

		public NewProjectConfigurator(System.IServiceProvider serviceProvider, TargetFramework targetFramework)
		{
			this.serviceProvider = serviceProvider;
			this.targetFramework = targetFramework;
			// Fills the control resolver at construction, before any configurator is requested.
			SLControlResolverPopulator.PopulateControlResolver();
		}

		protected override IProjectWrap GetProjectWrap(EnvDTE.Project project)
		{	
			return ProjectWrapFactory.Instance.GetForProject(project);			
		}

		protected override ProjectConfigurator GetProjectConfigurator()
		{
			// Each call builds a new style, and with it a new wizard context and wizard form.
			return new ProjectConfigurator(ProjectConfigurationStyles.NewProject(this.serviceProvider, this.targetFramework));
		}
	}
}
