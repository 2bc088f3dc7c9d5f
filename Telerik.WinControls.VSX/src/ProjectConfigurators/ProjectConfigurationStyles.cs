/*
 * Builds the ProjectConfigurationStyle bundles that start the WinForms project wizards: configure,
 * convert, upgrade and new project. Each factory creates a WFWizardContext, loads the scenario
 * definition from the matching folder in that context's configuration, creates the wizard form
 * with a title and resource image, and seeds the pre-wizard data that the scenario reads.
 * Configure, convert and upgrade wrap the first selected project. New project has no project yet
 * and passes the target framework instead. The upgrade data depends on which frameworks the
 * solution's projects target, and it decides which pages and toolbox updates the wizard offers.
 */
using System;
using System.Text;
using Telerik.VSX.ProjectConfiguration;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.UI;
using Telerik.WinControls.VSX.Helpers;
using Telerik.WinControls.VSX.Properties;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.ConfigurationRelated;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.Helpers;
using Telerik.VSX.WizardFramework;
using Telerik.VSX.Internal;

namespace Telerik.WinControls.VSX.ProjectConfigurators
{
    internal class ProjectConfigurationStyles
    {
        #region Private Fields

        /// <summary>
        /// Only the two upgrade factories use this title. Configure, convert and new project share
        /// ConfigureFormTitle.
        /// </summary>
        private const string UpgradeFormTitle = "Solution Upgrade Wizard";
        private const string ConfigureFormTitle = "Project Configuration Wizard";

        #endregion

        /// <overloads>
        /// <summary>
        /// Returns an <see cref="ProjectConfigurationStyle"/> instance for the specified context.
        /// </summary>
        /// </overloads>
        /// <param name="serviceProvider">The service provider used for retrieving project properties.
        /// </param>
        /// <returns>The created instance.</returns>
        /// <api id="ProjectConfigurationStylesProjectConfiguration1" />
        public static ProjectConfigurationStyle ProjectConfiguration(IServiceProvider serviceProvider)
        {
            // The first selected project from the service provider is the project this wizard
            // configures.
            ProjectWrap projectWrap = ProjectWrapFactory.Instance.GetForFirstSelectedProject(serviceProvider);
            WFWizardContext wizardContext = new WFWizardContext(projectWrap, serviceProvider);

            // The Configure folder gives both the scenario file and the base folder used by
            // GetScenario.
            IScenarioDef scenario = GetScenario(wizardContext.Configuration.ProjectManagementFolders.Configure);

            // For configuration, the pre-wizard data carries the main assembly load information
            // and the host version.
            return new ProjectConfigurationStyle()
            {
                Scenario = scenario,
                WizardForm = WizardForm.Create(ConfigureFormTitle, Resources.ConfigureProject, Resources.WizardFormBackground, wizardContext.DTE),
                PreWizardData = GetExistingProjectPreWizardData(wizardContext),
                WizardContext = wizardContext
            };
        }

        /// <summary>
        /// Returns an <see cref="ProjectConfigurationStyle"/> instance for the specified context.
        /// </summary>
        /// <param name="serviceProvider">The service provider used for retrieving project properties.
        /// </param>
        /// <returns>The created instance.</returns>
        /// <api id="ProjectConfigurationStylesProjectConversion1" />
        public static ProjectConfigurationStyle ProjectConversion(IServiceProvider serviceProvider)
        {
            ProjectWrap projectWrap = ProjectWrapFactory.Instance.GetForFirstSelectedProject(serviceProvider);
            WFWizardContext wizardContext = new WFWizardContext(projectWrap, serviceProvider);

            // Conversion reads the Convert folder and starts with an empty data dictionary.
            IScenarioDef scenario = GetScenario(wizardContext.Configuration.ProjectManagementFolders.Convert);

            return new ProjectConfigurationStyle()
            {
                Scenario = scenario,
                WizardForm = WizardForm.Create(ConfigureFormTitle, Resources.ConvertProject, Resources.WizardFormBackground, wizardContext.DTE),
                PreWizardData = new PropertyDataDictionary(),
                WizardContext = wizardContext
            };
        }

        /// <summary>
        /// Returns an <see cref="ProjectConfigurationStyle"/> instance for the specified context.
        /// </summary>
        /// <param name="serviceProvider">The service provider used for retrieving project properties.
        /// </param>
        /// <returns>The created instance.</returns>
        /// <api id="ProjectConfigurationStylesProjectUpgrade1" />
        public static ProjectConfigurationStyle ProjectUpgrade(IServiceProvider serviceProvider)
        {
            ProjectWrap projectWrap = ProjectWrapFactory.Instance.GetForFirstSelectedProject(serviceProvider);
            WFWizardContext wizardContext = new WFWizardContext(projectWrap, serviceProvider);
            // Both upgrade overloads read the same Upgrade folder and use the same title and
            // image. They differ only in the data passed in.
            IScenarioDef scenario = GetScenario(wizardContext.Configuration.ProjectManagementFolders.Upgrade);

            return new ProjectConfigurationStyle()
            {
                Scenario = scenario,
                WizardForm = WizardForm.Create(UpgradeFormTitle, Resources.UpgradeProject, Resources.WizardFormBackground, wizardContext.DTE),
                PreWizardData = GetProjectUpgradePreWizardData(wizardContext),
                WizardContext = wizardContext
            };
        }

        /// <summary>
        /// Returns an <see cref="ProjectConfigurationStyle"/> instance for the specified context.
        /// </summary>
        /// <param name="serviceProvider">The service provider used for retrieving project properties.
        /// </param>
        /// <param name="additionalPreWizardData">The additional pre wizard data used to start the wizard.
        /// </param>
        /// <returns>The created instance.</returns>
        /// <api id="ProjectConfigurationStylesProjectUpgrade2" />
        public static ProjectConfigurationStyle ProjectUpgrade(IServiceProvider serviceProvider, IPropertyDataDictionary additionalPreWizardData)
        {
            ProjectWrap projectWrap = ProjectWrapFactory.Instance.GetForFirstSelectedProject(serviceProvider);
            WFWizardContext wizardContext = new WFWizardContext(projectWrap, serviceProvider);
            IScenarioDef scenario = GetScenario(wizardContext.Configuration.ProjectManagementFolders.Upgrade);

            // The computed upgrade flags come first. The caller's entries are then merged into
            // that same dictionary by Dispatcher.MergePropertyData, so the wizard receives one
            // combined set.
            IPropertyDataDictionary preWizardData = GetProjectUpgradePreWizardData(wizardContext);
            Dispatcher.MergePropertyData(preWizardData, additionalPreWizardData);

            return new ProjectConfigurationStyle()
            {
                Scenario = scenario,
                WizardForm = WizardForm.Create(UpgradeFormTitle, Resources.UpgradeProject, Resources.WizardFormBackground, wizardContext.DTE),
                PreWizardData = preWizardData,
                WizardContext = wizardContext
            };
        }

        /// <summary>
        /// Returns an <see cref="ProjectConfigurationStyle"/> instance for the specified context.
        /// </summary>
        /// <param name="serviceProvider">The service provider used for retrieving project properties.
        /// </param>
        /// <param name="targetFramework">The target framework of the newly created project.
        /// </param>
        /// <returns>The created instance.</returns>
        /// <api id="ProjectConfigurationStylesNewProject1" />
        public static ProjectConfigurationStyle NewProject(IServiceProvider serviceProvider, 
            TargetFramework targetFramework)
        {
            // There is no project yet, so the context gets a null project plus the explicit target
            // framework the new project will use.
            WFWizardContext wizardContext = new WFWizardContext(null, serviceProvider, targetFramework);
            IScenarioDef scenario = GetScenario(wizardContext.Configuration.ProjectManagementFolders.NewProject);

            return new ProjectConfigurationStyle()
            {
                Scenario = scenario,
                WizardForm = WizardForm.Create(ConfigureFormTitle, Resources.NewProject, Resources.WizardFormBackground, wizardContext.DTE),
                PreWizardData = new PropertyDataDictionary(),
                WizardContext = wizardContext
            };
        }

        #region Private Methods

        private static IScenarioDef GetScenario(ProjectManagementScenarioPath path)
        {
            // Deserializes the description file and then sets the base folder to path.Folder
            // before returning. Callers use the returned scenario directly, so it must already
            // carry that folder.
            ScenarioDefinition scenario = ScenarioDefinition.Deserialize(path.ScenarioDescriptionFile);
            scenario.SetBaseFolder(path.Folder);

            return scenario;
        }
        
        private static IPropertyDataDictionary GetExistingProjectPreWizardData(WizardContext context)
        {
            PropertyDataDictionary dictionary = new PropertyDataDictionary();

            // The load information comes from the project's reference to the main WinControls
            // assembly.
            AssemblyWrap currentAssembly = context.Project.GetAssemblyReference(ConfigurationConstants.WinControlsAssemblyName).GetAssemblyReference();
            string assemblyInformation = currentAssembly.LoadInformation;
            if (currentAssembly.Type == AssemblyWrapType.GAC)
            {
                const string processorArchitecture = ", processorArchitecture=MSIL";
                if (!assemblyInformation.EndsWith(processorArchitecture))
                {
                    assemblyInformation = string.Format("{0}{1}", assemblyInformation, processorArchitecture);
                }
            }

            dictionary["MainAssemblyLoadInformation"] = PropertyData.Create<string>(assemblyInformation);
            // The host version is passed on so that the scenario can tell which host it runs in.
            dictionary["DteVersion"] = PropertyData.Create<string>(context.DTE.Version);

            return dictionary;
        }

        private static IPropertyDataDictionary GetProjectUpgradePreWizardData(WFWizardContext context)
        {
            PropertyDataDictionary dictionary = new PropertyDataDictionary();

            dictionary["DteVersion"] = PropertyData.Create<string>(context.DTE.Version);

            ProjectSearcher projectSearcher = new ProjectSearcher(context.DTE.Solution);
            // The first check uses Net20 and Net35 as its arguments and the second uses Net40 and
            // Net45. Each flag is stored as "True" or "False" text.
            bool net20ProjectsExist = projectSearcher.CheckIfProjectsExist(TargetFramework.Net20, TargetFramework.Net35);
            dictionary["ShouldShowNet20Page"] = PropertyData.Create<string>(net20ProjectsExist.ToString());

            bool net40ProjectsExist = projectSearcher.CheckIfProjectsExist(TargetFramework.Net40, TargetFramework.Net45);
            dictionary["ShouldShowNet40Page"] = PropertyData.Create<string>(net40ProjectsExist.ToString());

            // A single-framework toolbox update happens only when exactly one family is present.
            // If only Net20 projects exist, Net20 is True and Net40 is False. If only Net40
            // projects exist, the values are reversed. If both or neither exist, both are False.
            bool shouldUpdateToolBoxWithNet20 = net20ProjectsExist && !net40ProjectsExist;
            dictionary["ShouldUpdateToolBoxWithNet20"] = PropertyData.Create<string>(shouldUpdateToolBoxWithNet20.ToString());

            bool shouldUpdateToolBoxWithNet40 = net20ProjectsExist ? false : net40ProjectsExist;
            dictionary["ShouldUpdateToolBoxWithNet40"] = PropertyData.Create<string>(shouldUpdateToolBoxWithNet40.ToString());

            // The toolbox page shows when either toolbox flag is set, and the validation page is
            // used exactly when it is not, so these two flags are always opposite.
            bool shouldShowUpdateToolBoxPage = shouldUpdateToolBoxWithNet20 ? true : shouldUpdateToolBoxWithNet40;
            dictionary["ShouldShowUpdateToolBoxPage"] = PropertyData.Create<string>(shouldShowUpdateToolBoxPage.ToString());
            dictionary["UseValidationPage"] = PropertyData.Create<string>((!shouldShowUpdateToolBoxPage).ToString());

            // These four values are stored as TargetFramework rather than text, so the pages read
            // them as the enum type.
            dictionary["Net20TargetFramework"] = PropertyData.Create<TargetFramework>(TargetFramework.Net20);
            dictionary["Net35TargetFramework"] = PropertyData.Create<TargetFramework>(TargetFramework.Net35);
            dictionary["Net40TargetFramework"] = PropertyData.Create<TargetFramework>(TargetFramework.Net40);
            dictionary["Net45TargetFramework"] = PropertyData.Create<TargetFramework>(TargetFramework.Net45);

            return dictionary;
        }

        #endregion
    }
}
