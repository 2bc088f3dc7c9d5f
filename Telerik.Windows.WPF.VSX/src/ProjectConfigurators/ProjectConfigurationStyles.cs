/*
 * Builds the wizard setups for four project scenarios: configure, convert, upgrade and new
 * project. Each public method creates a WPFWizardContext, for the first selected project or with
 * no project for a new one. It then loads the scenario definition from the matching folder of that
 * context's configuration, creates the wizard form with a title and icon, and fills the pre-wizard
 * data. The private helpers decide that data; the upgrade helper derives which framework pages and
 * which toolbox update to offer from the projects found in the whole solution.
 */
using System;
using Telerik.VSX;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.ProjectConfiguration;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.UI;
using Telerik.WizardFramework.ScenarioDriven;
using Telerik.VSX.ConfigurationRelated;
using Telerik.Windows.WPF.VSX.Helpers;

namespace Telerik.Windows.WPF.VSX.ProjectConfigurators
{
	internal class ProjectConfigurationStyles
	{
		#region Constants

		/// <summary>
		/// Only the two upgrade styles use the upgrade title; the configure, convert and
		/// new-project styles share the configure title.
		/// </summary>
		private const string UpgradeFormTitle = "Solution Upgrade Wizard";
		private const string ConfigureFormTitle = "Project Configuration Wizard";

		#endregion

		#region Methods

		/// <summary>
		/// Style for configuring the first selected existing project; its pre-wizard data is built
		/// from that project's reference to the main WPF assembly.
		/// </summary>
		public static ProjectConfigurationStyle ProjectConfiguration(IServiceProvider serviceProvider)
		{
			ProjectWrap projectWrap = ProjectWrapFactory.Instance.GetForFirstSelectedProject(serviceProvider);
			WPFWizardContext wpfWizardContext = new WPFWizardContext(projectWrap, serviceProvider);

			IScenarioDef scenario = GetScenario(wpfWizardContext.Configuration.ProjectManagementFolders.Configure);

			ProjectConfigurationStyle configurationStyle = new ProjectConfigurationStyle()
			{
				Scenario = scenario,
				WizardForm = WizardForm.Create(ConfigureFormTitle, Telerik.Windows.WPF.VSX.Properties.Resources.ConfigureProject, Telerik.Windows.WPF.VSX.Properties.Resources.WizardFormBackground, wpfWizardContext.DTE),
				PreWizardData = GetExistingProjectPreWizardData(wpfWizardContext),
				WizardContext = wpfWizardContext
			};

			return configurationStyle;
		}

		/// <summary>
		/// Same flow as ProjectConfiguration, but with the Convert scenario folder and convert
		/// icon, and with only the target framework and DTE version as data.
		/// </summary>
		public static ProjectConfigurationStyle ProjectConversion(IServiceProvider serviceProvider)
		{
			ProjectWrap projectWrap = ProjectWrapFactory.Instance.GetForFirstSelectedProject(serviceProvider);
			WPFWizardContext wpfWizardContext = new WPFWizardContext(projectWrap, serviceProvider);

			IScenarioDef scenario = GetScenario(wpfWizardContext.Configuration.ProjectManagementFolders.Convert);

			ProjectConfigurationStyle configurationStyle = new ProjectConfigurationStyle()
			{
				Scenario = scenario,
				WizardForm = WizardForm.Create(ConfigureFormTitle, Telerik.Windows.WPF.VSX.Properties.Resources.ConvertProject, Telerik.Windows.WPF.VSX.Properties.Resources.WizardFormBackground, wpfWizardContext.DTE),
				PreWizardData = GetProjectConversionPreWizardData(wpfWizardContext),
				WizardContext = wpfWizardContext
			};

			return configurationStyle;
		}

		public static ProjectConfigurationStyle ProjectUpgrade(IServiceProvider serviceProvider)
		{
			ProjectWrap projectWrap = ProjectWrapFactory.Instance.GetForFirstSelectedProject(serviceProvider);
			WPFWizardContext wpfWizardContext = new WPFWizardContext(projectWrap, serviceProvider);

			IScenarioDef scenario = GetScenario(wpfWizardContext.Configuration.ProjectManagementFolders.Upgrade);

			ProjectConfigurationStyle configurationStyle = new ProjectConfigurationStyle()
			{
				Scenario = scenario,
				WizardForm = WizardForm.Create(UpgradeFormTitle, Telerik.Windows.WPF.VSX.Properties.Resources.UpgradeProject, Telerik.Windows.WPF.VSX.Properties.Resources.WizardFormBackground, wpfWizardContext.DTE),
				PreWizardData = GetUpgradePreWizardData(wpfWizardContext),
				WizardContext = wpfWizardContext
			};

			return configurationStyle;
		}

		/// <summary>
		/// Overload that merges the caller's entries into the computed upgrade data through
		/// Dispatcher.MergePropertyData; the merged dictionary is the one the style holds.
		/// </summary>
		public static ProjectConfigurationStyle ProjectUpgrade(IServiceProvider serviceProvider, Telerik.WizardFramework.IPropertyDataDictionary additionalPreWizardData)
		{
			ProjectWrap projectWrap = ProjectWrapFactory.Instance.GetForFirstSelectedProject(serviceProvider);
			WPFWizardContext wpfWizardContext = new WPFWizardContext(projectWrap, serviceProvider);

			IScenarioDef scenario = GetScenario(wpfWizardContext.Configuration.ProjectManagementFolders.Upgrade);

			Telerik.WizardFramework.IPropertyDataDictionary preWizardData = GetUpgradePreWizardData(wpfWizardContext);
			Telerik.WizardFramework.Dispatcher.MergePropertyData(preWizardData, additionalPreWizardData);
			
			ProjectConfigurationStyle configurationStyle = new ProjectConfigurationStyle()
			{
				Scenario = scenario,
				WizardForm = WizardForm.Create(UpgradeFormTitle, Telerik.Windows.WPF.VSX.Properties.Resources.UpgradeProject, Telerik.Windows.WPF.VSX.Properties.Resources.WizardFormBackground, wpfWizardContext.DTE),
				PreWizardData = preWizardData,
				WizardContext = wpfWizardContext
			};

			return configurationStyle;
		}

		/// <summary>
		/// No project exists yet, so the context gets null for the project plus the framework
		/// chosen for the new project, and the pre-wizard data starts empty.
		/// </summary>
		public static ProjectConfigurationStyle NewProject(IServiceProvider serviceProvider, TargetFramework targetFramework)
		{
			WPFWizardContext wpfWizardContext = new WPFWizardContext(null, serviceProvider, targetFramework);

			IScenarioDef scenario = GetScenario(wpfWizardContext.Configuration.ProjectManagementFolders.NewProject);

			ProjectConfigurationStyle configurationStyle = new ProjectConfigurationStyle()
			{
				Scenario = scenario,
				WizardForm = WizardForm.Create(ConfigureFormTitle, Telerik.Windows.WPF.VSX.Properties.Resources.NewProject, Telerik.Windows.WPF.VSX.Properties.Resources.WizardFormBackground, wpfWizardContext.DTE),
				PreWizardData = new Telerik.WizardFramework.PropertyDataDictionary(),
				WizardContext = wpfWizardContext
			};

			return configurationStyle;
		}

		/// <summary>
		/// Deserializes the path's scenario description file, then sets the definition's base
		/// folder from the same path before returning it as the scenario.
		/// </summary>
		private static IScenarioDef GetScenario(ProjectManagementScenarioPath path)
		{
			Telerik.VSX.WizardEngine.Configuration.ScenarioDefinition scenarioDefinition = Telerik.VSX.WizardEngine.Configuration.ScenarioDefinition.Deserialize(path.ScenarioDescriptionFile);
			scenarioDefinition.SetBaseFolder(path.Folder);
			return scenarioDefinition;
		}

		private static Telerik.WizardFramework.IPropertyDataDictionary GetExistingProjectPreWizardData(WizardContext context)
		{
			Telerik.WizardFramework.PropertyDataDictionary preWizardData = new Telerik.WizardFramework.PropertyDataDictionary();

			// Looks up the project's reference to the main WPF assembly by name and passes that
			// assembly's load information to the wizard.
			AssemblyWrap mainAssemblyWrap = context.Project.GetAssemblyReference("Telerik.Windows.Controls").GetAssemblyReference();
			preWizardData["MainAssemblyLoadInformation"] = Telerik.WizardFramework.PropertyData.Create(mainAssemblyWrap.LoadInformation);
			// The configure scenario warns of a .NET 3.0 project through TargetFrameworkCondition, as
			// conversion's data allows.
			preWizardData[ConfigurationConstants.TargetFramework] = Telerik.WizardFramework.PropertyData.Create(context.Project.TargetFramework);
			// Stored as the DTE version string, for example "10.0".
			preWizardData["DteVersion"] = Telerik.WizardFramework.PropertyData.Create(context.DTE.Version);

			return preWizardData;
		}

		private static Telerik.WizardFramework.IPropertyDataDictionary GetUpgradePreWizardData(WizardContext context)
		{
			Telerik.WizardFramework.PropertyDataDictionary preWizardData = new Telerik.WizardFramework.PropertyDataDictionary();
			preWizardData["DteVersion"] = Telerik.WizardFramework.PropertyData.Create(context.DTE.Version);

			// Searches every project in the solution, not only the selected one.
			var projectSearcher = new ProjectSearcher(context.DTE.Solution);
			var existNet35Projects = projectSearcher.CheckIfProjectsExist(TargetFramework.Net35);
			// Flags are stored as their ToString() text, "True" or "False".
			preWizardData["ShouldShowNet35Page"] = Telerik.WizardFramework.PropertyData.Create(existNet35Projects.ToString());

			// Projects targeting .NET 4.0 and .NET 4.5 both count toward the 4.0 page.
			var existNet40Projects = projectSearcher.CheckIfProjectsExist(TargetFramework.Net40, TargetFramework.Net45);
			preWizardData["ShouldShowNet40Page"] = Telerik.WizardFramework.PropertyData.Create(existNet40Projects.ToString());

			// The toolbox is updated for at most one framework. Only 3.5 projects gives 3.5, and
			// only 4.0 or 4.5 projects gives 4.0. Both kinds, or neither, give no toolbox update:
			// one Net35 plus one Net45 project yields False for both flags.
			bool shouldUpdateToolBoxWithNet35 = existNet35Projects && !existNet40Projects;
			preWizardData["ShouldUpdateToolBoxWithNet35"] = Telerik.WizardFramework.PropertyData.Create(shouldUpdateToolBoxWithNet35.ToString());

			// Equivalent to !existNet35Projects && existNet40Projects.
			bool shouldUpdateToolBoxWithNet40 = existNet35Projects ? false : existNet40Projects;
			preWizardData["ShouldUpdateToolBoxWithNet40"] = Telerik.WizardFramework.PropertyData.Create(shouldUpdateToolBoxWithNet40.ToString());

			// The validation page is offered exactly when the toolbox page is not.
			bool shouldShowUpdateToolBoxPage = shouldUpdateToolBoxWithNet35 || shouldUpdateToolBoxWithNet40;
			preWizardData["ShouldShowUpdateToolBoxPage"] = Telerik.WizardFramework.PropertyData.Create(shouldShowUpdateToolBoxPage.ToString());
			preWizardData["UseValidationPage"] = Telerik.WizardFramework.PropertyData.Create((!shouldShowUpdateToolBoxPage).ToString());

			// These framework values are stored as typed enum values, not as text like the flags
			// above.
			preWizardData["Net35TargetFramework"] = Telerik.WizardFramework.PropertyData.Create<TargetFramework>(TargetFramework.Net35);
			preWizardData["Net40TargetFramework"] = Telerik.WizardFramework.PropertyData.Create<TargetFramework>(TargetFramework.Net40);
			preWizardData["Net45TargetFramework"] = Telerik.WizardFramework.PropertyData.Create<TargetFramework>(TargetFramework.Net45);

			return preWizardData;
		}

		/// <summary>
		/// Conversion data holds only the project's current target framework and the DTE version.
		/// </summary>
		private static Telerik.WizardFramework.IPropertyDataDictionary GetProjectConversionPreWizardData(WizardContext context)
		{
			Telerik.WizardFramework.PropertyDataDictionary preWizardData = new Telerik.WizardFramework.PropertyDataDictionary();
			preWizardData[ConfigurationConstants.TargetFramework] = Telerik.WizardFramework.PropertyData.Create(context.Project.TargetFramework);
			preWizardData["DteVersion"] = Telerik.WizardFramework.PropertyData.Create(context.DTE.Version);

			return preWizardData;
		}

		#endregion
	}
}
