/*
 * Configures a newly created project. The constructor stores the service provider and target
 * framework and populates the WPF control resolver. The overrides then supply a project wrap from
 * the shared factory and a configurator built on the NewProject style from those stored values.
 */
using System;
using EnvDTE;
using Telerik.VSX.ConfigurationRelated;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.ProjectConfiguration;
using Telerik.VSX.WizardEngine;
using Telerik.Windows.WPF.VSX.Helpers;

namespace Telerik.Windows.WPF.VSX.ProjectConfigurators
{
	internal class NewProjectConfigurator : DiscontinuousProjectConfiguration
	{
		#region Constructors

		public NewProjectConfigurator(IServiceProvider serviceProvider, TargetFramework targetFramework)
		{
			this.serviceProvider = serviceProvider;
			this.targetFramework = targetFramework;
			// Runs each time a configurator is constructed, so the resolver is populated before
			// any override is called.
			WPFControlResolverPopulator.PopulateControlResolver();
		}

		#endregion

		#region Methods

		protected override IProjectWrap GetProjectWrap(EnvDTE.Project project)
		{
			return ProjectWrapFactory.Instance.GetForProject(project);
		}

		protected override ProjectConfigurator GetProjectConfigurator()
		{
			// Every call builds a fresh style, and with it a fresh wizard context, from the stored
			// values.
			return new ProjectConfigurator(ProjectConfigurationStyles.NewProject(serviceProvider, targetFramework));
		}

		#endregion

		#region Fields

		private IServiceProvider serviceProvider;
		private TargetFramework targetFramework;
		#endregion
	}
}
