/*
 * Configures the toolbox for WPF. The base receives a WPF wizard context with no project plus two
 * resources, and the newest toolbox assembly is found by searching for the main controls assembly
 * through the context's DTE.
 */
namespace Telerik.Windows.WPF.VSX.ProjectConfigurators {
    using System;
    using Telerik.Windows.WPF.VSX.AssemblyDiscovery;
    using Telerik.VSX;
    using Telerik.VSX.Internal;
    using Telerik.VSX.Internal.ProjectManagement;
    using Telerik.VSX.WizardEngine;
    using Telerik.VSX.WizardFramework;
    using Telerik.Windows.WPF.VSX.Helpers;
    using Telerik.Windows.WPF.VSX.Properties;

    internal class WPFToolboxConfigurator : ToolboxConfiguratorBase {

        public WPFToolboxConfigurator(IServiceProvider serviceProvider)
            : base(serviceProvider, new WPFWizardContext(null, serviceProvider), Resources.ConfigureToolbox, Resources.WizardFormBackground) {
            // Resolver population runs after the base constructor has finished, so nothing in base
            // construction can count on WPF controls being registered.
            WPFControlResolverPopulator.PopulateControlResolver();
        }

        protected override string GetLatestToolboxAssemblyLoadInfo() {
            var seeker = new WpfToolboxItemsSeeker(this.context.DTE);
            return seeker.GetLatestAssemblyLoadInfo("Telerik.Windows.Controls");
        }
    }
}
