/*
 * Starts the WinForms item scenario wizard for the first selected project. StartScenarioWizard
 * builds a WFWizardContext and a manager, seeds the data with the WinControls load information,
 * and calls the base Start. The base then asks this class for the wizard context and for a data
 * collector that reads the control scenarios folder and shows a new wizard form. The load
 * information comes from the project's existing reference. When there is no reference, it comes
 * from the first distribution left by LatestSupportedAssemblyFilter for the project's target
 * framework.
 */
using System;
using EnvDTE;
using Telerik.VSX.ConfigurationRelated;
using Telerik.VSX.Helpers;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.UI;
using Telerik.VSX.WizardFramework;
using Telerik.WinControls.VSX.Helpers;
using Telerik.WinControls.VSX.Properties;
using Telerik.WizardFramework.UI;
using Telerik.WizardFramework.ScenarioDriven;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.WinControls.VSX.AssemblyDiscovery;
using Telerik.VSX.WizardEngine.ScenarioManagement;
using Telerik.WizardFramework;

namespace Telerik.WinControls.VSX.TemplateProcessing
{
    /// <summary>
    /// Scenario manager for the item template wizard, driven by the WinForms wizard context: the
    /// user picks a scenario of the control scenarios folder, fills its pages, and its actions
    /// run on the selected project folder.
    /// </summary>
    internal class WFScenarioManager : ScenarioManager
    {
        private const string ErrorMessageTitle = "Unable to launch item template wizard";
        private const string ProjectItemNotInProjectMessage = "Scenario wizard not available. The selected folder is not part of the project.";

        /// <summary>
        /// Kept as WFWizardContext so that Configuration.ControlScenariosFolderPath can be reached.
        /// The WizardContext property exposes it to the base as the general type.
        /// </summary>
        private WFWizardContext wizardContext;

        public WFScenarioManager(WFWizardContext context)
        {
            // Scenario types from this assembly resolve once the wizard starts.
            WFControlResolverPopulator.PopulateControlResolver();
            this.wizardContext = context;
        }

        protected override WizardContext WizardContext
        {
            get
            {
                return this.wizardContext;
            }
        }

        /// <summary>
        /// The scenario command's entry: starts the wizard for the first selected project, with
        /// nothing preselected, its data seeded with the load information of the
        /// Telerik.WinControls assembly the files are for.
        /// </summary>
        public static void StartScenarioWizard(IServiceProvider serviceProvider)
        {
            ProjectWrap project = ProjectWrapFactory.Instance.GetForFirstSelectedProject(serviceProvider);
            WFScenarioManager scenarioManager = new WFScenarioManager(new WFWizardContext(project, serviceProvider));

            IPropertyDataDictionary predefinedData = new PropertyDataDictionary();
            // The load information is resolved before Start, so it is already in the dictionary
            // when the first page runs.
            predefinedData["MainAssemblyLoadInformation"] = PropertyData.Create<string>(GetMainAssemblyLoadInformation(project));

            scenarioManager.Start(predefinedData, null);
        }

        protected override ScenarioWizardDataCollector CreateControlTemplateWizardDataCollector()
        {
            // A new wizard form is created on each call, and the scenarios are listed from the
            // control scenarios folder in the WinForms configuration.
            return new ScenarioWizardDataCollector(this.WizardContext, this.wizardContext.Configuration.ControlScenariosFolderPath, CreateWizardForm(this.WizardContext));
        }

        private static IWizardUI CreateWizardForm(WizardContext context)
        {
            // The form is owned through the context's DTE and uses the AddScenario image.
            return WizardForm.Create("Scenario Wizard", Resources.AddScenario, Resources.WizardFormBackground, context.DTE);
        }

        private static IScenarioDef GetScenario(string scenarioPath, string scenarioName, IScenarioFolder scenarioFolder)
        {
            ScenarioFolderNavigator folderNavigator = new ScenarioFolderNavigator(scenarioFolder);
            return folderNavigator.GetScenario(scenarioPath, scenarioName);
        }

        private static string GetMainAssemblyLoadInformation(ProjectWrap project)
        {
            ProjectAssemblyReferenceBase assemblyReference = project.GetAssemblyReference(ConfigurationConstants.WinControlsAssemblyName);
            string result = string.Empty;
            // Without a reference, the method falls back to a found distribution. If none is
            // found, the result stays an empty string.
            if(assemblyReference == null)
            {
                result = GetLatestDistribution(project);
            }
            else
            {
                // With a reference, its own load information is used and no disk search is made.
                result = assemblyReference.GetAssemblyReference().LoadInformation;
            }

            return result;
        }

        private static string GetLatestDistribution(ProjectWrap project)
        {
            // The host version here comes from the project's own DTE, which decides whether Bin40
            // is searched.
            WFDistributionSearcher searcher = new WFDistributionSearcher(project.DteProject.DTE.Version);
            // The filter is keyed on the project's target framework, so which distribution comes
            // first depends on that framework.
            LatestSupportedAssemblyFilter latestAssemblyFilter = new LatestSupportedAssemblyFilter(project.TargetFramework);

            System.Collections.Generic.IList<DistributionToken> distributions = FilteredDistributionFetcher.GetFilteredDistributions(
                searcher,
                latestAssemblyFilter);

            if (distributions.Count > 0)
            {
                // Only the first filtered distribution supplies the load information.
                return distributions[0].GetLoadInformation();
            }

            // This empty string is then seeded as MainAssemblyLoadInformation.
            return string.Empty;
        }
    }
}
