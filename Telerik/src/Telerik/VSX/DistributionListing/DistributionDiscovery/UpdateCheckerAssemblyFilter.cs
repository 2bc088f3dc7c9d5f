using System.Collections.Generic;

namespace Telerik.VSX.DistributionListing.DistributionDiscovery
{
    /// <summary>
    /// Leaves the newest installed distribution, the one an update check compares with.
    /// </summary>
    public class UpdateCheckerAssemblyFilter : CompositeFilter
    {
        private readonly List<IDistributionFilter> filters = new List<IDistributionFilter>
        {
            new DistinctDistributionFilter(),
            new LatestOnlyAssemblyFilter()
        };

        protected override List<IDistributionFilter> Filters
        {
            get { return this.filters; }
        }
    }
}
