/*
 * Removes a distribution from the candidate list when the shared checker says its version is not a
 * supported Telerik assembly.
 */
using Telerik.Web.UI.VSX.Helpers;
using System.Collections.Generic;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
namespace Telerik.Web.UI.VSX.AssemblyDiscovery
{
    internal class SupportedAssemblyFilter : DistributionFilterBase
    {
        /// <summary>
        /// Returning true means the entry at itemIndex is removed, so the entries that remain all
        /// passed the version check.
        /// </summary>
        public override bool ShouldRemoveItem(IList<DistributionToken> distributions, int itemIndex)
        {
            return !SupportedAssemblyChecker.IsSupportedTelerikAssembly(distributions[itemIndex].Version);
        }
    }
}
