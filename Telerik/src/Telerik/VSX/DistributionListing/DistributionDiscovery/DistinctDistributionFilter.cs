using System;
using System.Collections.Generic;

namespace Telerik.VSX.DistributionListing.DistributionDiscovery
{
    /// <summary>
    /// Keeps the first of the distributions found more than once (same load information).
    /// </summary>
    public class DistinctDistributionFilter : DistributionFilterBase
    {
        public override bool ShouldRemoveItem(IList<DistributionToken> distributions, int itemIndex)
        {
            for (int i = 0; i < itemIndex; i++)
            {
                if (string.Equals(distributions[i].GetLoadInformation(), distributions[itemIndex].GetLoadInformation(), StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
