using System.Collections.Generic;

namespace Telerik.VSX.DistributionListing.DistributionDiscovery
{
    /// <summary>
    /// Removes each item for which ShouldRemoveItem is true, from the last item to the first, so
    /// the items before the one asked about are all still in the list.
    /// </summary>
    public abstract class DistributionFilterBase : IDistributionFilter
    {
        public abstract bool ShouldRemoveItem(IList<DistributionToken> distributions, int itemIndex);

        public void Filter(IList<DistributionToken> distributions)
        {
            for (int i = distributions.Count - 1; i >= 0; i--)
            {
                if (this.ShouldRemoveItem(distributions, i))
                {
                    distributions.RemoveAt(i);
                }
            }
        }
    }
}
