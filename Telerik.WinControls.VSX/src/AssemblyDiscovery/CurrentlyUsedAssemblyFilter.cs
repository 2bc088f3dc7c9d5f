/*
 * Points the shared currently-used-assembly filter at the WinControls main assembly name. The
 * wizard context is passed straight to the base.
 */
using Telerik.VSX.WizardEngine;

namespace Telerik.WinControls.VSX.AssemblyDiscovery
{
    internal class CurrentlyUsedAssemblyFilter : Telerik.VSX.DistributionListing.DistributionDiscovery.CurrentlyUsedAssemblyFilter
    {
        public CurrentlyUsedAssemblyFilter(WizardContext context)
            : base(context)
        {
        }

        protected override string MainAssemblyName
        {
            get
            {
                return ConfigurationConstants.WinControlsAssemblyName;
            }
        }
    }
}
