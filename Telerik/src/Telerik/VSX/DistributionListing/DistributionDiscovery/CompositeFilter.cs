using System.Collections.Generic;

namespace Telerik.VSX.DistributionListing.DistributionDiscovery
{
    /// <summary>
    /// Applies its filters one after the other, in list order.
    /// </summary>
    public abstract class CompositeFilter
    {
        protected abstract List<IDistributionFilter> Filters { get; }

        public void ApplyTo(IList<DistributionToken> distributions)
        {
            foreach (IDistributionFilter filter in this.Filters)
            {
                filter.Filter(distributions);
            }
        }
    }
}
