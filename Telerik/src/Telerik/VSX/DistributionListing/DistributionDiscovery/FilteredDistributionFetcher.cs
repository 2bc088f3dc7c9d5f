/*
 * Runs the searcher, then applies the composite filter to that same list, which the filter edits
 * in place, and returns the list.
 */
using System.Collections.Generic;

namespace Telerik.VSX.DistributionListing.DistributionDiscovery
{
    public static class FilteredDistributionFetcher
    {
        public static IList<DistributionToken> GetFilteredDistributions(DistributionSearcher searcher, CompositeFilter filter)
        {
            IList<DistributionToken> distributions = searcher.GetDistributions();
            filter.ApplyTo(distributions);
            return distributions;
        }
    }
}
