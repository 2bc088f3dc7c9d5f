/*
 * Builds the wizard setups for configuring, converting, upgrading and creating web projects. Each
 * public factory wraps the first selected project in a WebUIWizardContext, or passes no project
 * for a new one. It then loads the scenario from the matching folder of the WebConfiguration, with
 * its base folder set to the template folder for the context's target framework. The scenario is
 * paired with a wizard form and a dictionary of starting property values. Those values come from
 * the project's settings, from the target frameworks used across the solution, or from fixed
 * defaults, depending on the scenario.
 */
using System;
using System.Drawing;
using System.Text;
using System.IO;
using Telerik.VSX.Controls.Wizard.ProjectManagement;
using Telerik.VSX.ConfigurationRelated;
using Telerik.VSX.Helpers;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.ProjectConfiguration;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.UI;
using Telerik.Web.UI.VSX.Helpers;
using Telerik.Web.UI.VSX.Properties;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.Web.UI.VSX.ProjectConfigurators
{
	internal class ProjectConfigurationStyles
	{
		/// <summary>
		/// Only the two upgrade factories use UpgradeFormTitle; ConvertProject and NewProject reuse
		/// ConfigureFormTitle.
		/// </summary>
		private const string UpgradeFormTitle = "Solution Upgrade Wizard";
		private const string ConfigureFormTitle = "Project Configuration Wizard";

		public static ProjectConfigurationStyle ProjectConfiguration(IServiceProvider serviceProvider)
		{
			var project = ProjectWrapFactory.Instance.GetForFirstSelectedProject(serviceProvider);
			var context = new WebUIWizardContext(project, serviceProvider);
			// The cast throws InvalidCastException if the context holds another configuration
			// type. The scenario's base folder set here is later stored as
			// WebConfigTemplateFolder.
			var scenarioDef = DeserializeProjectScenario(((WebConfiguration)context.Configuration).ProjectManagementFolders.Configure, context);
			return new ProjectConfigurationStyle
			       	{
			       		Scenario = scenarioDef,
			       		WizardForm = WizardForm.Create(ConfigureFormTitle, Resources.ConfigureProject, Resources.WizardFormBackground, context.DTE),
			       		PreWizardData = GetProjectConfigurationPreWizardData(scenarioDef, project, context),
			       		WizardContext = context
			       	};
		}

		/// <summary>
		/// Unlike ProjectConfiguration, the caller supplies the form icon, and the pre-wizard data
		/// turns several features on instead of reading them from the project.
		/// </summary>
		public static ProjectConfigurationStyle ConvertProject(IServiceProvider serviceProvider, Icon formIcon)
		{
			var project = ProjectWrapFactory.Instance.GetForFirstSelectedProject(serviceProvider);
			var context = new WebUIWizardContext(project, serviceProvider);
			var scenarioDef = DeserializeProjectScenario(((WebConfiguration)context.Configuration).ProjectManagementFolders.Convert, context);
			return new ProjectConfigurationStyle
			       	{
			       		Scenario = scenarioDef,
			       		WizardForm = WizardForm.Create(ConfigureFormTitle, formIcon, Resources.WizardFormBackground, context.DTE),
			       		PreWizardData = GetProjectConversionPreWizardData(scenarioDef, project, context),
			       		WizardContext = context
			       	};
		}

		public static ProjectConfigurationStyle ProjectUpgrade(IServiceProvider serviceProvider)
		{
			var project = ProjectWrapFactory.Instance.GetForFirstSelectedProject(serviceProvider);
			var context = new WebUIWizardContext(project, serviceProvider);
			// The pre-wizard data here is computed from the whole solution and the
			// target-framework template folders, not from the selected project's settings.
			var scenarioDef = DeserializeProjectScenario(((WebConfiguration)context.Configuration).ProjectManagementFolders.Upgrade, context);
			return new ProjectConfigurationStyle
			       	{
			       		Scenario = scenarioDef,
                        WizardForm = WizardForm.Create(UpgradeFormTitle, Resources.UpgradeProject, Resources.WizardFormBackground, context.DTE),
			       		PreWizardData = GetProjectUpgradePreWizardData(scenarioDef, context),
			       		WizardContext = context
			       	};
		}

		/// <summary>
		/// Same as the one-argument overload, except that the caller's extra values are combined
		/// with the computed upgrade data through Dispatcher.MergePropertyData before the style is
		/// built.
		/// </summary>
		public static ProjectConfigurationStyle ProjectUpgrade(IServiceProvider serviceProvider, IPropertyDataDictionary additionalPreWizardData)
		{
			var project = ProjectWrapFactory.Instance.GetForFirstSelectedProject(serviceProvider);
			var context = new WebUIWizardContext(project, serviceProvider);
			var scenarioDef = DeserializeProjectScenario(((WebConfiguration)context.Configuration).ProjectManagementFolders.Upgrade, context);
			var preWizardData = GetProjectUpgradePreWizardData(scenarioDef, context);
			Dispatcher.MergePropertyData(preWizardData, additionalPreWizardData);
			return new ProjectConfigurationStyle
			{
				Scenario = scenarioDef,
                WizardForm = WizardForm.Create(UpgradeFormTitle, Resources.UpgradeProject, Resources.WizardFormBackground, context.DTE),
				PreWizardData = preWizardData,
				WizardContext = context
			};
		}

		public static ProjectConfigurationStyle NewProject(IServiceProvider serviceProvider, TargetFramework targetFramework)
		{
			// No project exists yet, so the context gets null and the target framework is passed
			// explicitly. DeserializeProjectScenario then picks the template folder for that
			// framework.
			var context = new WebUIWizardContext(null, serviceProvider, targetFramework);
			var scenarioDef = DeserializeProjectScenario(((WebConfiguration)context.Configuration).ProjectManagementFolders.NewProject, context);
			return new ProjectConfigurationStyle
			       	{
			       		Scenario = scenarioDef,
			       		WizardForm = WizardForm.Create(ConfigureFormTitle, Resources.NewProject, Resources.WizardFormBackground, context.DTE),
			       		PreWizardData = GetNewProjectPreWizardData(scenarioDef, context),
			       		WizardContext = context
			       	};
		}

		#region Utils
		/// <summary>
		/// Loads the scenario from its description file and points its base folder at the
		/// framework-specific project template folder. Every factory calls this before building
		/// pre-wizard data, and that data reads the resulting BaseFolderPath.
		/// </summary>
		private static IScenarioDef DeserializeProjectScenario(ProjectManagementScenarioPath path, WebUIWizardContext context)
		{
			var scenarioDef = Telerik.VSX.WizardEngine.Configuration.ScenarioDefinition.Deserialize(path.ScenarioDescriptionFile);
			var config = (WebConfiguration)context.Configuration;
			scenarioDef.SetBaseFolder(config.GetFrameworkSpecificProjectTemplateFolder(context.GetTargetFramework()));
			return scenarioDef;
		}

		/// <summary>
		/// Reads the project's current settings through ProjectSettingsReader into the keys the
		/// configure scenario uses. It then adds the load information, name and version of the
		/// Telerik.Web.UI assembly and the template folder.
		/// </summary>
		private static IPropertyDataDictionary GetProjectConfigurationPreWizardData(IScenarioDef template, IProjectWrapUIComponents project, WizardContext context)
		{
			var preData = new PropertyDataDictionary();

			var projectSettingsReader = new ProjectSettingsReader(project);

			preData["MaxRequestLength"] = PropertyData.Create(projectSettingsReader.MaxRequestLength);
			preData["ExecutionTimeout"] = PropertyData.Create(projectSettingsReader.ExecutionTimeOut);
			preData["EnableCompressionModule"] = PropertyData.Create(projectSettingsReader.EnableCompressionModule);
			preData["EnableUploadModule"] = PropertyData.Create(projectSettingsReader.EnableUploadModule);
			preData["UseAjaxifiedTemplates"] = PropertyData.Create(projectSettingsReader.UseAjaxifiedTemplates);
			preData["UseJQuerySupport"] = PropertyData.Create(projectSettingsReader.UseJQuerySupport);
			preData["DefaultSkinName"] = PropertyData.Create(projectSettingsReader.DefaultSkinName);
			preData["EnableScriptManagerCdnSupport"] = PropertyData.Create(projectSettingsReader.EnableScriptManagerCdnSupport);
			preData["EnableStyleSheetManagerCdnSupport"] = PropertyData.Create(projectSettingsReader.EnableStyleSheetManagerCdnSupport);

			var assemblyRef = context.Project.GetAssemblyReference("Telerik.Web.UI");
			var assembly = assemblyRef.GetAssemblyReference();
			string loadInfo = assembly.LoadInformation;
			// For a web site with a path-based Telerik.Web.UI reference, a non-empty auto-refresh
			// path that differs from LoadInformation replaces it. An empty AutoRefreshPath keeps
			// the reference's own LoadInformation.
			if (context.Project.ProjectKind == WebProjectKind.WebSite)
			{
				var webProjectReference = WebSiteProjectAssemblyReference.Retrieve(context.Project.DteProject, "Telerik.Web.UI");
				if (webProjectReference.Type == AssemblyWrapType.Path)
				{
					var autoRefreshPath = webProjectReference.AutoRefreshPath;
					if (!string.IsNullOrEmpty(autoRefreshPath) && autoRefreshPath != loadInfo)
					{
						loadInfo = autoRefreshPath;
					}
				}
			}
			preData["MainAssemblyLoadInformation"] = PropertyData.Create(loadInfo);

			// Set unconditionally; no project setting is read for this key.
			preData["ShouldPrecheckSkinAssemblies"] = PropertyData.Create(true);
			
			// A registered assembly name from the project settings takes precedence. When it is
			// null or empty, the reference's simple assembly name is used instead.
			var assY = projectSettingsReader.AssemblyRegistration;
			if(string.IsNullOrEmpty(assY))
			{
				assY = assembly.AssemblyName.Name;
			}
			preData["TelerikWebUIAssemblyName"] = PropertyData.Create(assY);
			preData["TelerikWebUIAssemblyVersion"] = PropertyData.Create(assembly.AssemblyName.Version.ToString());

			preData["WebConfigTemplateFolder"] = PropertyData.Create(template.BaseFolderPath);
			preData["DteVersion"] = PropertyData.Create(context.DTE.Version);


			return preData;
		}

		/// <summary>
		/// Builds the upgrade data from the solution as a whole: template folders for both
		/// framework families, which framework pages to show, and whether and with which framework
		/// the toolbox is updated.
		/// </summary>
		private static IPropertyDataDictionary GetProjectUpgradePreWizardData(IScenarioDef template, WebUIWizardContext context)
		{
			var preData = new PropertyDataDictionary();

			var config = (WebConfiguration)context.Configuration;

			var path35 = config.GetFrameworkSpecificProjectTemplateFolder(TargetFramework.Net35);
			preData["WebConfig35TemplateFolder"] = PropertyData.Create(path35);

			var path40 = config.GetFrameworkSpecificProjectTemplateFolder(TargetFramework.Net40);
			preData["WebConfig40TemplateFolder"] = PropertyData.Create(path40);

			preData["DteVersion"] = PropertyData.Create(context.DTE.Version);


			// The page and toolbox flags below are stored as bool.ToString text ("True" or
			// "False"), unlike the plain boolean values at the end.
			var projectSearcher = new ProjectSearcher(context.DTE.Solution);
			bool shouldShowNet35 = projectSearcher.CheckIfProjectsExist(TargetFramework.Net35);
			preData["ShouldShowNet35Page"] = PropertyData.Create(shouldShowNet35.ToString());

			// The 4.0 page check passes both Net40 and Net45; there is no separate 4.5 page flag.
			bool shouldShowNet40 = projectSearcher.CheckIfProjectsExist(TargetFramework.Net40, TargetFramework.Net45);
			preData["ShouldShowNet40Page"] = PropertyData.Create(shouldShowNet40.ToString());


			// A toolbox update is flagged only when the solution has one framework family. With
			// only 3.5 projects the 3.5 toolbox is chosen; with only 4.x projects the 4.0 toolbox
			// is chosen; with both, or with neither, both flags are False.
			bool shouldUpdateToolboxWithNet35 = shouldShowNet35 && !shouldShowNet40;
			preData["ShouldUpdateToolBoxWithNet35"] = PropertyData.Create(shouldUpdateToolboxWithNet35.ToString());

			bool shouldUpdateToolboxWithNet40 = shouldShowNet35 ? false : shouldShowNet40;
			preData["ShouldUpdateToolBoxWithNet40"] = PropertyData.Create(shouldUpdateToolboxWithNet40.ToString());

			// Worked cases: with only 3.5 projects, the toolbox page is True and UseValidationPage
			// is False. With 3.5 and 4.x projects together, both toolbox flags and the page are
			// False and UseValidationPage is True. With no matching projects, UseValidationPage is
			// also True.
			bool shouldShowUpdateToolBoxPage = shouldUpdateToolboxWithNet35 ? true : shouldUpdateToolboxWithNet40;
			preData["ShouldShowUpdateToolBoxPage"] = PropertyData.Create(shouldShowUpdateToolBoxPage.ToString());

			preData["UseValidationPage"] = PropertyData.Create((!shouldShowUpdateToolBoxPage).ToString());

			preData["Net35TargetFramework"] = PropertyData.Create(TargetFramework.Net35);
			preData["Net40TargetFramework"] = PropertyData.Create(TargetFramework.Net40);
			preData["Net45TargetFramework"] = PropertyData.Create(TargetFramework.Net45);

			// Copying spell dictionaries and captcha audio files, and updating scripts and skins,
			// are switched on for every upgrade.
			preData["CopyRadSpellDictionaries"] = PropertyData.Create(true);
			preData["CopyRadCaptchaAudioFiles"] = PropertyData.Create(true);

			preData["ShouldUpdateScripts"] = PropertyData.Create(true);
			preData["ShouldUpdateSkins"] = PropertyData.Create(true);

			return preData;
		}

		/// <summary>
		/// Conversion keeps the project's request limits, skin and CDN settings. It turns on
		/// compression, upload, ajaxified templates and jQuery support no matter what the project
		/// has, unlike GetProjectConfigurationPreWizardData, which reads them.
		/// </summary>
		private static IPropertyDataDictionary GetProjectConversionPreWizardData(IScenarioDef template, IProjectWrapUIComponents project, WizardContext context)
		{
			var preData = new PropertyDataDictionary();

			var projectSettingsReader = new ProjectSettingsReader(project);

			preData["MaxRequestLength"] = PropertyData.Create(projectSettingsReader.MaxRequestLength);
			preData["ExecutionTimeout"] = PropertyData.Create(projectSettingsReader.ExecutionTimeOut);
			preData["EnableCompressionModule"] = PropertyData.Create(true);
			preData["EnableUploadModule"] = PropertyData.Create(true);
			preData["UseAjaxifiedTemplates"] = PropertyData.Create(true);
			preData["UseJQuerySupport"] = PropertyData.Create(true);
			preData["DefaultSkinName"] = PropertyData.Create(projectSettingsReader.DefaultSkinName);
			preData["EnableScriptManagerCdnSupport"] = PropertyData.Create(projectSettingsReader.EnableScriptManagerCdnSupport);
			preData["EnableStyleSheetManagerCdnSupport"] = PropertyData.Create(projectSettingsReader.EnableStyleSheetManagerCdnSupport);
			preData["DteVersion"] = PropertyData.Create(context.DTE.Version);
			preData["WebConfigTemplateFolder"] = PropertyData.Create(template.BaseFolderPath);
			preData["CopyRadSpellDictionaries"] = PropertyData.Create(true);
			preData["CopyRadCaptchaAudioFiles"] = PropertyData.Create(true);

			preData["ShouldAddDesignAssembliesToGAC"] = PropertyData.Create(true);

			return preData;
		}

		/// <summary>
		/// A new project has no settings to read, so fixed defaults are used. The scenario's base
		/// folder serves as both the template folder and the web.config template folder, file
		/// updates are on, and both CDN options start as "Default".
		/// </summary>
		private static IPropertyDataDictionary GetNewProjectPreWizardData(IScenarioDef template, WizardContext context)
		{
			var preData = new PropertyDataDictionary();
			preData["TemplateFolder"] = PropertyData.Create(template.BaseFolderPath);
			preData["WebConfigTemplateFolder"] = PropertyData.Create(template.BaseFolderPath);
			preData["PerformFileUpdates"] = PropertyData.Create(true);
			preData["UseScriptManagerCdnSupport"] = PropertyData.Create("Default");
			preData["UseStyleSheetManagerCdnSupport"] = PropertyData.Create("Default");
			preData["DteVersion"] = PropertyData.Create(context.DTE.Version);

			// OpenAccess Wizard Pages
			var dataTemplates = new OpenAccessProjectTemplates(context.DTE, context.GetTargetFramework());
			// The OpenAccess templates for the DTE and target framework add their own entries.
			// These are copied after the defaults above, so any key they share replaces the
			// earlier value.
			var oaPreWizardData = dataTemplates.GetOAPreWizardData();
			foreach (var item in oaPreWizardData)
			{
				preData[item.Key] = oaPreWizardData[item.Key];
			}

			// This value is set after the copy, so it is the one kept even if the OpenAccess data
			// has the same key.
			preData["OpenAccessLinkUrl"] = PropertyData.Create("http://www.vendor.example/products/orm.aspx?utm_source=VSX&utm_medium= project-wizard &utm_campaign=Ajax");
			return preData;
		}

		#endregion Utils
	}
}
