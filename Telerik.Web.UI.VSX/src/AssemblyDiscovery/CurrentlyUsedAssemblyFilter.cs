/*
 * Narrows the inherited currently-used-assembly filter to the Telerik.Web.UI assembly by
 * overriding the main assembly name. All of the filtering behaviour comes from the base class.
 */
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.WizardEngine;
using EnvDTE;
using Telerik.Web.UI.VSX.Helpers;
namespace Telerik.Web.UI.VSX.AssemblyDiscovery
{
    internal class CurrentlyUsedAssemblyFilter : Telerik.VSX.DistributionListing.DistributionDiscovery.CurrentlyUsedAssemblyFilter
    {
        public CurrentlyUsedAssemblyFilter(WizardContext context)
            : base(context)
        {
        }
        /// <summary>
        /// The base filter reads this name when it looks for the assembly in use.
        /// </summary>
        protected override string MainAssemblyName
        {
            get
            {
                return "Telerik.Web.UI";
            }
        }
    }
}
