using System;
using EnvDTE;
using Telerik.VSX.CommandStateResolving;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.Web.UI.VSX.AssemblyDiscovery;
using Telerik.Web.UI.VSX.CommandStateResolving;
using Telerik.Web.UI.VSX.Forms;
using Telerik.Web.UI.VSX.Helpers;
using Telerik.Web.UI.VSX.ProjectConfigurators;

namespace Telerik.Web.UI.VSX
{
    /// <summary>
    /// The package Visual Studio loads for the web suite: it registers the product's
    /// commands, each shown as WebCommandStateResolver tells for the selected web project, then
    /// offers the upgrade wizard when the open solution uses an older suite than an installed one,
    /// supplies the active project's Telerik.Web.UI to the designers of a Visual Studio 2008
    /// without its service pack, and tells a Visual Studio 2005 without ASP.NET AJAX where to get
    /// it.
    /// </summary>
    public sealed class WebUIVSXPackage : ExtensionPackage
    {
        private WebCommandStateResolver resolver;
        private string resolverProjectName;

        protected override void Initialize()
        {
            AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidConfigureMain, WebCommandType.ConfigureProjectMain, () => Configuration().StartConfigureWizard());
            AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidConfigureContext, WebCommandType.ConfigureProjectContext, () => Configuration().StartConfigureWizard());
            AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidConvertSiteMain, WebCommandType.ConvertSiteMain, () => Configuration().StartConvertWebSiteWizard());
            AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidConvertSiteContext, WebCommandType.ConvertSiteContext, () => Configuration().StartConvertWebSiteWizard());
            AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidConvertAppMain, WebCommandType.ConvertAppMain, () => Configuration().StartConvertWebApplicationWizard());
            AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidConvertAppContext, WebCommandType.ConvertAppContext, () => Configuration().StartConvertWebApplicationWizard());
            AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidUpgradeMain, CommandType.UpgradeMain, () => Configuration().StartUpgradeWizard());
            AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidUpgradeContext, CommandType.UpgradeContext, () => Configuration().StartUpgradeWizard());
            AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidCreateScenarioMain, CommandType.CreateScenarioMain, () => WebScenarioManagerLauncher.Start(ServiceProvider));
            AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidCreateScenarioContext, CommandType.CreateScenarioContext, () => WebScenarioManagerLauncher.Start(ServiceProvider));
            AddCommand(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidConfigureToolbox, null, () => new WebUIToolboxConfigurator(ServiceProvider).ConfigureToolbox());

            DTE dte = (DTE)ServiceProvider.GetService(typeof(DTE));
            OfferUpgrade(dte);
            if (dte.Version == "9.0" && !Registry.CheckNet35SP1Present())
            {
                new DesignTimePreservationAssistant(dte).Activate();
            }

            if (dte.Version == "8.0" && !Registry.CheckAspNetAjaxExtensions())
            {
                new AjaxRequiredMessageBox().ShowDialog();
            }
        }

        /// <summary>
        /// One resolver while the same project stays selected, so that a web site's reference
        /// monitor keeps its cached state; none but the base one (everything hidden) for no project.
        /// </summary>
        protected override CommandStateResolver CreateCommandStateResolver()
        {
            ProjectWrap project = ProjectWrapFactory.Instance.GetForFirstSelectedProject(ServiceProvider);
            if (project == null)
            {
                return new CommandStateResolver(null);
            }

            if (this.resolver == null || this.resolverProjectName != project.DteProject.UniqueName)
            {
                this.resolver = new WebCommandStateResolver(project);
                this.resolverProjectName = project.DteProject.UniqueName;
            }

            return this.resolver;
        }

        private void OfferUpgrade(DTE dte)
        {
            WebUIUpgradeAvailabilityMonitor monitor = new WebUIUpgradeAvailabilityMonitor(new WebUIDistributionSearcher(dte.Version).GetDistributions(), ServiceProvider, GlobalConstants.RadControlsForAspNetAJAXProductName, ConfigurationConstants.WebUIAssemblyName);
            if (monitor.OfferUpgrade(dte.Solution))
            {
                Configuration().StartUpgradeWizard();
            }
        }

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
        public static readonly Guid CommandSet = new Guid("8d1f7a52-3b6e-4c0a-9e27-5a4c1d7e2b93");

        public const int cmdidConfigureMain = 0x0100;
        public const int cmdidConfigureContext = 0x0101;
        public const int cmdidConvertSiteMain = 0x0102;
        public const int cmdidConvertSiteContext = 0x0103;
        public const int cmdidConvertAppMain = 0x0104;
        public const int cmdidConvertAppContext = 0x0105;
        public const int cmdidUpgradeMain = 0x0106;
        public const int cmdidUpgradeContext = 0x0107;
        public const int cmdidCreateScenarioMain = 0x0108;
        public const int cmdidCreateScenarioContext = 0x0109;
        public const int cmdidConfigureToolbox = 0x010A;
    }
}
