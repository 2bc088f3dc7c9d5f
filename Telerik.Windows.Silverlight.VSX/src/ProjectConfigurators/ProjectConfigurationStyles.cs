/*
 * Builds the wizard setup for four project workflows: configure, convert, upgrade and new project.
 * Every entry point creates a Silverlight wizard context, loads the scenario for its workflow from
 * the configuration's folders, creates a titled wizard form and attaches the data the wizard
 * starts with. Configure reads the selected project's main assembly. Upgrade inspects the
 * solution's projects to decide which pages to show. Convert and new project start with empty
 * data.
 */
using System;
using System.Text;
using Microsoft.VisualStudio.TemplateWizard;
using Telerik.VSX;
using Telerik.VSX.ConfigurationRelated;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.WizardFramework.ScenarioDriven;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.ProjectConfiguration;
using Telerik.Windows.Silverlight.VSX.Helpers;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.WizardEngine.UI;
using Telerik.WizardFramework;

namespace Telerik.Windows.Silverlight.VSX.ProjectConfigurators
{
	internal class ProjectConfigurationStyles
	{
		private const string UpgradeFormTitle = "Solution Upgrade Wizard";
		private const string ConfigureFormTitle = "Project Configuration Wizard";

		public static ProjectConfigurationStyle ProjectConfiguration(System.IServiceProvider serviceProvider)
		{
			// Needs a selected project that references Telerik.Windows.Controls, because
			// GetExistingProjectPreWizardData reads that reference.
			ProjectWrap projectWrap = ProjectWrapFactory.Instance.GetForFirstSelectedProject(serviceProvider);
			SLWizardContext wizardContext = new SLWizardContext(projectWrap, serviceProvider);

			IScenarioDef configureScenario = GetScenario(wizardContext.Configuration.ProjectManagementFolders.Configure);

			ProjectConfigurationStyle style = new ProjectConfigurationStyle();
			style.Scenario = configureScenario;
			style.WizardForm = WizardForm.Create(ConfigureFormTitle, Properties.Resources.ConfigureProject, Properties.Resources.WizardFormBackground, wizardContext.DTE);
			style.PreWizardData = GetExistingProjectPreWizardData(wizardContext);
			style.WizardContext = wizardContext;
			return style;
		}

		public static ProjectConfigurationStyle ProjectConversion(System.IServiceProvider serviceProvider)
		{
			ProjectWrap projectWrap = ProjectWrapFactory.Instance.GetForFirstSelectedProject(serviceProvider);
			SLWizardContext wizardContext = new SLWizardContext(projectWrap, serviceProvider);

			IScenarioDef convertScenario = ProjectConfigurationStyles.GetScenario(wizardContext.Configuration.ProjectManagementFolders.Convert);

			ProjectConfigurationStyle style = new ProjectConfigurationStyle();
			style.Scenario = convertScenario;
			// Uses the configure title with the convert image, and starts the wizard with an empty
			// pre-wizard dictionary.
			style.WizardForm = WizardForm.Create(ConfigureFormTitle, Properties.Resources.ConvertProject, Properties.Resources.WizardFormBackground, wizardContext.DTE);
			style.PreWizardData = new PropertyDataDictionary();
			style.WizardContext = wizardContext;
			return style;
		}

		public static ProjectConfigurationStyle ProjectUpgrade(System.IServiceProvider serviceProvider)
		{
			ProjectWrap projectWrap = ProjectWrapFactory.Instance.GetForFirstSelectedProject(serviceProvider);
			SLWizardContext wizardContext = new SLWizardContext(projectWrap, serviceProvider);

			IScenarioDef upgradeScenario = GetScenario(wizardContext.Configuration.ProjectManagementFolders.Upgrade);

			ProjectConfigurationStyle style = new ProjectConfigurationStyle();
			style.Scenario = upgradeScenario;
			style.WizardForm = WizardForm.Create(UpgradeFormTitle, Properties.Resources.UpgradeProject, Properties.Resources.WizardFormBackground, wizardContext.DTE);
			style.PreWizardData = GetProjectUpgradePreWizardData(wizardContext);
			style.WizardContext = wizardContext;
			return style;
		}

		/// <summary>
		/// Works like the single-argument upgrade, but also passes the caller's extra entries to
		/// MergePropertyData together with the data built from the solution; the wizard receives
		/// the solution-built dictionary.
		/// </summary>
		public static ProjectConfigurationStyle ProjectUpgrade(System.IServiceProvider serviceProvider, IPropertyDataDictionary additionalPreWizardData)
		{
			ProjectWrap projectWrap = ProjectWrapFactory.Instance.GetForFirstSelectedProject(serviceProvider);
			SLWizardContext wizardContext = new SLWizardContext(projectWrap, serviceProvider);

			IScenarioDef upgradeScenario = GetScenario(wizardContext.Configuration.ProjectManagementFolders.Upgrade);

			IPropertyDataDictionary preWizardData = GetProjectUpgradePreWizardData(wizardContext);
			Telerik.WizardFramework.Dispatcher.MergePropertyData(preWizardData, additionalPreWizardData);

			ProjectConfigurationStyle style = new ProjectConfigurationStyle();
			style.Scenario = upgradeScenario;
			style.WizardForm = WizardForm.Create(UpgradeFormTitle, Properties.Resources.UpgradeProject, Properties.Resources.WizardFormBackground, wizardContext.DTE);
			style.PreWizardData = preWizardData;
			style.WizardContext = wizardContext;
			return style;
		}

		public static ProjectConfigurationStyle NewProject(System.IServiceProvider serviceProvider, TargetFramework targetFramework)
		{            
			// No project wrap is passed here; the target framework comes from the caller.
			SLWizardContext wizardContext = new SLWizardContext(null, serviceProvider, targetFramework);

			IScenarioDef convertScenario = ProjectConfigurationStyles.GetScenario(wizardContext.Configuration.ProjectManagementFolders.NewProject);

			ProjectConfigurationStyle style = new ProjectConfigurationStyle();
			style.Scenario = convertScenario;
			style.WizardForm = WizardForm.Create(ConfigureFormTitle, Properties.Resources.NewProject, Properties.Resources.WizardFormBackground, wizardContext.DTE);
			style.PreWizardData = new PropertyDataDictionary();
			style.WizardContext = wizardContext;
			return style;
		}

		/// <summary>
		/// Every entry point loads its scenario through this method, so each style gets a newly
		/// deserialized definition whose base folder is its workflow's folder.
		/// </summary>
		private static IScenarioDef GetScenario(ProjectManagementScenarioPath path)
		{
			ScenarioDefinition scenario = ScenarioDefinition.Deserialize(path.ScenarioDescriptionFile);
			scenario.SetBaseFolder(path.Folder);
			
			return scenario;
		}

		private static IPropertyDataDictionary GetExistingProjectPreWizardData(WizardContext context)
		{
			PropertyDataDictionary preWizardData = new PropertyDataDictionary();

			// Two-step lookup: first the project reference by the main assembly name, then the
			// assembly that reference points to, whose load information goes to the wizard.
			AssemblyWrap mainAssembly = context.Project.GetAssemblyReference(ConfigurationConstants.SilverlightAssemblyName).GetAssemblyReference();
			preWizardData["MainAssemblyLoadInformation"] = PropertyData.Create(mainAssembly.LoadInformation);
			preWizardData["DteVersion"] = PropertyData.Create(context.DTE.Version);

			return preWizardData;
		}

		/// <summary>
		/// Searches the solution's projects by target framework. The toolbox page and toolbox flags
		/// turn on only when exactly one of Silverlight 4 and Silverlight 5 is present.
		/// </summary>
		private static IPropertyDataDictionary GetProjectUpgradePreWizardData(SLWizardContext context)
		{
			PropertyDataDictionary preWizardData = new PropertyDataDictionary();

			preWizardData["DteVersion"] = PropertyData.Create(context.DTE.Version);

			ProjectSearcher projectSearcher = new ProjectSearcher(context.DTE.Solution);
			bool shouldShowSL4Page = projectSearcher.CheckIfProjectsExist(TargetFramework.Silverlight40);
			// Flags are stored as the text of bool.ToString(), "True" or "False".
			preWizardData[GlobalConstants.ShouldShowSL4PageKey] = PropertyData.Create(shouldShowSL4Page.ToString());

			bool shouldShowSL5Page = projectSearcher.CheckIfProjectsExist(TargetFramework.Silverlight50);
			preWizardData[GlobalConstants.ShouldShowSL5PageKey] = PropertyData.Create(shouldShowSL5Page.ToString());

			// With only SL4 projects: show SL4 is true, show SL5 is false, update SL4 is true,
			// update SL5 is false, the toolbox page is shown and the validation page is not. With
			// both versions present, both pages show, neither toolbox update is set, and the
			// validation page is used.
			bool shouldUpdateToolBoxWithSL4 = shouldShowSL4Page && !shouldShowSL5Page;
			preWizardData[GlobalConstants.ShouldUpdateToolBoxWithSL4Key] = PropertyData.Create(shouldUpdateToolBoxWithSL4.ToString());

			// Mirrors the SL4 rule: true only when there are SL5 projects and no SL4 ones. When
			// neither framework is present, every toolbox flag is false.
			bool shouldUpdateToolBoxWithSL5 = shouldShowSL4Page ? false : shouldShowSL5Page; 
			preWizardData[GlobalConstants.ShouldUpdateToolBoxWithSL5Key] = PropertyData.Create(shouldUpdateToolBoxWithSL5.ToString());

			// Equal to an OR of the two update flags.
			bool shouldShowUpdateToolBoxPage = shouldUpdateToolBoxWithSL4 ? true : shouldUpdateToolBoxWithSL5;

			preWizardData["ShouldShowUpdateToolBoxPage"] = PropertyData.Create(shouldShowUpdateToolBoxPage.ToString());
			// This is the negation of the toolbox page flag, so exactly one of the two pages is
			// marked for use.
			preWizardData["UseValidationPage"] = PropertyData.Create((!shouldShowUpdateToolBoxPage).ToString());

			// These pass TargetFramework values straight to PropertyData.Create, not their
			// ToString text as with the flags above.
			preWizardData["Silverlight40TargetFramework"] = PropertyData.Create(TargetFramework.Silverlight40);
			preWizardData["Silverlight50TargetFramework"] = PropertyData.Create(TargetFramework.Silverlight50);

			return preWizardData;
		}			
	}
}
