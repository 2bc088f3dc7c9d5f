/*
 * Configures a newly created project for the product. The constructor records the service provider
 * and target framework and fills the control resolver through WebScenarioManager. The overrides
 * give the base class a project wrap from ProjectWrapFactory and a ProjectConfigurator built from
 * the NewProject configuration style.
 */
using System;

using EnvDTE;
using Telerik.Web.UI.VSX.Helpers;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.ProjectConfiguration;
using Telerik.Web.UI.VSX.TemplateProcessing;

namespace Telerik.Web.UI.VSX.ProjectConfigurators
{
	internal class NewProjectConfigurator : DiscontinuousProjectConfiguration
	{
		TargetFramework targetFramework;
		IServiceProvider serviceProvider;

		public NewProjectConfigurator(IServiceProvider serviceProvider, TargetFramework targetFramework)
		{
			this.serviceProvider = serviceProvider;
			this.targetFramework = targetFramework;

            WebScenarioManager.PopulateControlResolver();
		}

		protected override IProjectWrap GetProjectWrap(Project project)
		{
			return ProjectWrapFactory.Instance.GetForProject(project);
		}

		protected override ProjectConfigurator GetProjectConfigurator()
		{
			// A new style and configurator are built on each call from the stored service provider
			// and framework.
			ProjectConfigurationStyle style = ProjectConfigurationStyles.NewProject(this.serviceProvider, this.targetFramework);

			return new ProjectConfigurator(style);
		}
	}
}
