/*
 * Wraps a single DistinctDistributionFilter as a CompositeFilter, so ApplyTo keeps the first token
 * of each load information and drops later repeats in place.
 */
using System.Collections.Generic;

namespace Telerik.VSX.DistributionListing.DistributionDiscovery
{
    /// <summary>
    /// Keeps each distribution once.
    /// </summary>
    public class DistinctAssemblyWrapFilterer : CompositeFilter
    {
        private readonly List<IDistributionFilter> filters = new List<IDistributionFilter> { new DistinctDistributionFilter() };

        protected override List<IDistributionFilter> Filters
        {
            get { return this.filters; }
        }
    }
}
