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

namespace Telerik.WinControls.VSX.TemplateProcessing
{
    /// <summary>
    /// Helpers for the item-template scenario wizard.
    /// </summary>
    internal class WFScenarioManager
    {
        private const string ErrorMessageTitle = "Unable to launch item template wizard";
        private const string ProjectItemNotInProjectMessage = "Scenario wizard not available. The selected folder is not part of the project.";

        private static IWizardUI CreateWizardForm(WizardContext context)
        {
            return WizardForm.Create("Scenario Wizard", Resources.AddScenario, Resources.WizardFormBackground, context.DTE);
        }

        /// <summary>
        /// Resolves a scenario by path and name inside the given scenario folder.
        /// </summary>
        private static IScenarioDef GetScenario(string scenarioPath, string scenarioName, IScenarioFolder scenarioFolder)
        {
            ScenarioFolderNavigator folderNavigator = new ScenarioFolderNavigator(scenarioFolder);
            return folderNavigator.GetScenario(scenarioPath, scenarioName);
        }

        /// <summary>
        /// Prefers the project's existing Telerik.WinControls reference. With no reference, it
        /// falls back to the latest installed distribution that suits the project's target
        /// framework.
        /// </summary>
        private static string GetMainAssemblyLoadInformation(ProjectWrap project)
        {
            ProjectAssemblyReferenceBase assemblyReference = project.GetAssemblyReference(ConfigurationConstants.WinControlsAssemblyName);
            string result = string.Empty;
            if(assemblyReference == null)
            {
                result = GetLatestDistribution(project);
            }
            else
            {
                result = assemblyReference.GetAssemblyReference().LoadInformation;
            }

            return result;
        }

        private static string GetLatestDistribution(ProjectWrap project)
        {
            WFDistributionSearcher searcher = new WFDistributionSearcher(project.DteProject.DTE.Version);
            LatestSupportedAssemblyFilter latestAssemblyFilter = new LatestSupportedAssemblyFilter(project.TargetFramework);

            System.Collections.Generic.IList<DistributionToken> distributions = FilteredDistributionFetcher.GetFilteredDistributions(
                searcher,
                latestAssemblyFilter);

            // The first token left after filtering is taken as the latest one. If nothing is
            // found, the result is an empty string, not null.
            if (distributions.Count > 0)
            {
                return distributions[0].GetLoadInformation();
            }

            return string.Empty;
        }
    }
}
