/*
 * Runs duplicate removal, the target framework filter and the latest-only pick, in that order,
 * over one list in place.
 */
using System.Collections.Generic;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.VSX.DistributionListing.DistributionDiscovery
{
    /// <summary>
    /// Leaves the newest installed distribution that suits a project of the given target framework.
    /// </summary>
    public class TargetedUpdateCheckerDistributionFilter : CompositeFilter
    {
        private readonly List<IDistributionFilter> filters;

        public TargetedUpdateCheckerDistributionFilter(TargetFramework targetFramework)
        {
            // The order matters because filtering by framework before picking the latest keeps a
            // suitable older build when the newest one does not fit the project.
            this.filters = new List<IDistributionFilter>
            {
                new DistinctDistributionFilter(),
                new TargetFrameworkDistributionFilter(targetFramework),
                new LatestOnlyAssemblyFilter()
            };
        }

        protected override List<IDistributionFilter> Filters
        {
            get { return this.filters; }
        }
    }
}
