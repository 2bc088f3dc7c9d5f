/*
 * Builds the filter set used when checking for wrappable Silverlight assemblies: a distinct filter
 * followed by a target-framework filter, handed to the composite base through Filters.
 */
namespace Telerik.Windows.Silverlight.VSX.AssemblyDiscovery
{
    using System.Collections.Generic;

    using Telerik.VSX.DistributionListing.DistributionDiscovery;
    using Telerik.VSX.Internal.ProjectManagement;

    internal class SLAssemblyWrapFilter : CompositeFilter
    {
        private List<IDistributionFilter> filters;

        public SLAssemblyWrapFilter(TargetFramework targetFramework)
        {
            this.filters = new List<IDistributionFilter>();

            this.filters.Add(new DistinctDistributionFilter());
            // Keeps only tokens whose version revision equals the numeric value of the given
            // target framework; see SLTargetFrameworkFilter.
            this.filters.Add(new SLTargetFrameworkFilter(targetFramework));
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
