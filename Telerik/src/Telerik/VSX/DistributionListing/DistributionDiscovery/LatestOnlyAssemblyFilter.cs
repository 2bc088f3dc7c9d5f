using System.Collections.Generic;

namespace Telerik.VSX.DistributionListing.DistributionDiscovery
{
    /// <summary>
    /// Keeps only the distribution of the highest version, a release build before a trial one of
    /// the same version, the first of them if several share both.
    /// </summary>
    public class LatestOnlyAssemblyFilter : DistributionFilterBase
    {
        public override bool ShouldRemoveItem(IList<DistributionToken> distributions, int itemIndex)
        {
            for (int i = 0; i < distributions.Count; i++)
            {
                int comparison = distributions[i].Version.CompareTo(distributions[itemIndex].Version);
                if (comparison == 0)
                {
                    comparison = distributions[itemIndex].Configuration.CompareTo(distributions[i].Configuration);
                }
                if (comparison > 0 || (comparison == 0 && i < itemIndex))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
