/*
 * Runs the scenario wizard for WPF items. The constructor populates the control resolver and keeps
 * the WPF context, which the base reads through WizardContext. The data collector is built with a
 * new wizard form and the scenarios folder from that context's configuration. A static helper
 * picks the first distribution that passes the framework and latest-only filters.
 */
using Telerik.VSX.Internal;

namespace Telerik.Windows.WPF.VSX.TemplateProcessing {
    using Telerik.Windows.WPF.VSX.AssemblyDiscovery;
    using Telerik.VSX;
    using Telerik.VSX.DistributionListing.DistributionDiscovery;
    using Telerik.VSX.Helpers;
    using Telerik.VSX.Internal.ProjectManagement;
    using Telerik.VSX.WizardEngine;
    using Telerik.VSX.WizardEngine.ScenarioManagement;
    using Telerik.VSX.WizardEngine.UI;
    using Telerik.Windows.WPF.VSX.Properties;
    using Telerik.WizardFramework.UI;
    using Telerik.Windows.WPF.VSX.Helpers;

    internal class WPFScenarioManager : ScenarioManager {
        /// <summary>
        /// Kept with its WPF type so that Configuration, and through it the scenarios folder path,
        /// can be read without a cast.
        /// </summary>
        private Telerik.Windows.WPF.VSX.Helpers.WPFWizardContext wpfWizardContext;

        public WPFScenarioManager(Telerik.Windows.WPF.VSX.Helpers.WPFWizardContext context) {
            WPFControlResolverPopulator.PopulateControlResolver();
            this.wpfWizardContext = context;
        }

        protected override Telerik.VSX.WizardEngine.WizardContext WizardContext {
            get {
                return this.wpfWizardContext;
            }
        }

        private const string ErrorMessageTitle = "Unable to launch item template wizard";
        private const string ProjectItemNotInProjectMessage = "Scenario wizard not available. The selected folder is not part of the project.";

        protected override ScenarioWizardDataCollector CreateControlTemplateWizardDataCollector() {
            IWizardUI wizardUI = WizardForm.Create("Scenario Wizard", Resources.AddScenario, Resources.WizardFormBackground, this.WizardContext.DTE);
            // The collector, the form and the folder path all come from the same context instance.
            return new ScenarioWizardDataCollector(WizardContext, wpfWizardContext.Configuration.ControlScenariosFolderPath, wizardUI);
        }

        /// <summary>
        /// Returns the load information of the first token that survives the filter, or an empty
        /// string when none does. Which token comes first depends on the order the fetcher returns.
        /// </summary>
        static string GetLatestDistribution(WizardContext context) {
            // The searcher is keyed on the DTE version, so the distributions found depend on the
            // running Visual Studio version.
            var searcher = new WPFDistributionSearcher(context.DTE.Version);
            TargetFramework targetFramework = context.GetTargetFramework();
            var filter = new WpfConvertDistributionFilter(targetFramework);
            var tokens = FilteredDistributionFetcher.GetFilteredDistributions(searcher, filter);
            if (tokens.Count > 0) {
                return tokens[0].GetLoadInformation();
            }
            return string.Empty;
        }
    }
}
