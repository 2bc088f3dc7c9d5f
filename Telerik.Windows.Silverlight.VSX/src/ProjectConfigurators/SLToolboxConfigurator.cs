/*
 * Configures the Visual Studio toolbox for the Silverlight product, using a wizard context that
 * has no project together with the Silverlight resources.
 */
namespace Telerik.Windows.Silverlight.VSX.ProjectConfigurators
{
    using System;

    using Telerik.VSX.WizardFramework;
    using Telerik.Windows.Silverlight.VSX.Helpers;
    using Telerik.Windows.Silverlight.VSX.Properties;

    internal class SLToolboxConfigurator : ToolboxConfiguratorBase
    {
        public SLToolboxConfigurator(IServiceProvider serviceProvider)
            : base(serviceProvider, new SLWizardContext(null, serviceProvider), Resources.ConfigureToolbox, Resources.WizardFormBackground)
        {
            // Runs after the base constructor, so the control resolver is filled before the
            // configurator is used.
            SLControlResolverPopulator.PopulateControlResolver();
        }

        protected override string GetLatestToolboxAssemblyLoadInfo()
        {
            var toolboxSeeker = new SLToolboxItemsSeeker(this.context.DTE);
            // Reads the latest toolbox registration of "Telerik.Windows.Controls" through the
            // context's DTE.
            return toolboxSeeker.GetLatestAssemblyLoadInfo("Telerik.Windows.Controls");
        }
    }
}
