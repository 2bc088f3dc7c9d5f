/*
 * Registers the WinForms suite's commands once Visual Studio sites the package, then checks for
 * updates and may offer an upgrade. Initialize is called from ExtensionPackage.SetSite only with a
 * non-null site, so ServiceProvider is available throughout. Whenever Visual Studio queries a
 * command's status, the command asks a fresh WinCommandStateResolver for its state. Every wizard
 * command builds a new StreamlinedProjectConfiguration, so nothing is kept between runs.
 */
using System;
using System.Diagnostics;
using Telerik.VSX.CommandStateResolving;
using Telerik.WinControls.VSX.AssemblyDiscovery;
using Telerik.WinControls.VSX.CommandStateResolving;
using Telerik.WinControls.VSX.Helpers;
using Telerik.WinControls.VSX.ProjectConfigurators;
using Telerik.WinControls.VSX.TemplateProcessing;

namespace Telerik.WinControls.VSX
{
    /// <summary>
    /// The package Visual Studio loads for the WinForms suite: it registers the product's
    /// commands, each shown as WinCommandStateResolver tells for the selected project, then checks
    /// online for a newer version and offers the upgrade wizard when the open solution uses an
    /// older suite than an installed one.
    /// </summary>
    public sealed class WinControlsVSXPackage : ExtensionPackage
    {
        protected override void Initialize()
        {
            // The main-menu and context-menu variants share one handler and differ only in id and
            // command type, which the resolver judges separately.
            AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidConvertMain, CommandType.ConvertMain, () => Configuration().StartConvertWizard());
            AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidConvertContext, CommandType.ConvertContext, () => Configuration().StartConvertWizard());
            AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidConfigureMain, CommandType.ConfigureMain, () => Configuration().StartConfigureWizard());
            AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidConfigureContext, CommandType.ConfigureContext, () => Configuration().StartConfigureWizard());
            AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidUpgradeMain, CommandType.UpgradeMain, () => Configuration().StartUpgradeWizard());
            AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidUpgradeContext, CommandType.UpgradeContext, () => Configuration().StartUpgradeWizard());
            AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidCreateScenarioMain, CommandType.CreateScenarioMain, () => WFScenarioManager.StartScenarioWizard(ServiceProvider));
            AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidCreateScenarioContext, CommandType.CreateScenarioContext, () => WFScenarioManager.StartScenarioWizard(ServiceProvider));
            // A null command type makes ResolvedMenuCommand skip the resolver, so the toolbox
            // command keeps MenuCommand's default visible and enabled state, even with no project
            // selected.
            AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidConfigureToolbox, null, () => new WFToolboxConfigurator(ServiceProvider).ConfigureToolbox());
            AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidLaunchStyleBuilder, WinCommandType.LaunchStyleBuilder, LaunchStyleBuilder);

            // Runs after all commands are registered; OfferUpgrade may then open the upgrade
            // wizard while the package is still loading.
            UpdateCheckLauncher.CheckForUpdates(ServiceProvider);
            OfferUpgrade();
        }

        protected override CommandStateResolver CreateCommandStateResolver()
        {
            // Built anew on every status query so it reflects the current selection; the first
            // selected project may be none.
            return new WinCommandStateResolver(ProjectWrapFactory.Instance.GetForFirstSelectedProject(ServiceProvider));
        }

        /// <summary>
        /// Starts the style builder of the distribution the selected project references.
        /// </summary>
        private void LaunchStyleBuilder()
        {
            Process.Start(ProjectWrapFactory.Instance.GetForFirstSelectedProject(ServiceProvider).StyleBuilderPath);
        }

        private void OfferUpgrade()
        {
            EnvDTE.DTE dte = (EnvDTE.DTE)ServiceProvider.GetService(typeof(EnvDTE.DTE));
            // Distributions are searched for the running Visual Studio version, and the monitor
            // also gets the product name and the main assembly name.
            UpgradeAvailabilityMonitor monitor = new UpgradeAvailabilityMonitor(new WFDistributionSearcher(dte.Version).GetDistributions(), ServiceProvider, GlobalConstants.RadControlsForWinFormsProductName, ConfigurationConstants.WinControlsAssemblyName);
            // Only a true answer for the open solution starts the upgrade wizard; otherwise
            // loading simply ends.
            if (monitor.OfferUpgrade(dte.Solution))
            {
                Configuration().StartUpgradeWizard();
            }
        }

        /// <summary>
        /// A new configuration for each command run, on the package's service provider, so wizard
        /// runs share no state.
        /// </summary>
        private StreamlinedProjectConfiguration Configuration()
        {
            return new StreamlinedProjectConfiguration(ServiceProvider);
        }
    }

    /// <summary>
    /// The package's command set and command ids.
    /// </summary>
    internal static class PkgCmdIDList
    {
        public static readonly Guid CommandSet = new Guid("3c7c5f4e-8a1b-4f0e-9d57-6f1c0b2a9e41");

        public const int cmdidConvertMain = 0x0100;
        public const int cmdidConvertContext = 0x0101;
        public const int cmdidConfigureMain = 0x0102;
        public const int cmdidConfigureContext = 0x0103;
        public const int cmdidUpgradeMain = 0x0104;
        public const int cmdidUpgradeContext = 0x0105;
        public const int cmdidConfigureToolbox = 0x0106;
        public const int cmdidLaunchStyleBuilder = 0x0109;
        public const int cmdidCreateScenarioMain = 0x0107;
        public const int cmdidCreateScenarioContext = 0x0108;
    }
}
