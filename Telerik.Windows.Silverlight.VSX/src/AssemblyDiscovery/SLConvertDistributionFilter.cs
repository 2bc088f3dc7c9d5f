/*
 * Builds the filter set for project conversion: the target-framework filter first and a
 * latest-only filter second, exposed to the composite base through Filters.
 */
namespace Telerik.Windows.Silverlight.VSX.AssemblyDiscovery
{
    using System.Collections.Generic;

    using Telerik.VSX.DistributionListing.DistributionDiscovery;
    using Telerik.VSX.Internal.ProjectManagement;

    internal class SLConvertDistributionFilter : CompositeFilter
    {
        private readonly List<IDistributionFilter> filters;

        public SLConvertDistributionFilter(TargetFramework targetFramework)
        {
            this.filters = new List<IDistributionFilter>();

            this.filters.Add(new SLTargetFrameworkFilter(targetFramework));
            // Listed after the framework filter, so when the list is applied in order the latest
            // pick is made only among tokens that match the target framework.
            this.filters.Add(new LatestOnlyAssemblyFilter());
        }

        protected override List<IDistributionFilter> Filters
        {
            get
            {
                return this.filters;
            }
        }
    }
}
