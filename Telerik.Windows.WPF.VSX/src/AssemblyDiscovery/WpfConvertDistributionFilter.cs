/*
 * Combines a target-framework filter and a latest-only filter for the convert scenario. The
 * CompositeFilter base reads them through the Filters property.
 */
namespace Telerik.Windows.WPF.VSX.AssemblyDiscovery {
    using System.Collections.Generic;
    using Telerik.VSX.DistributionListing.DistributionDiscovery;
    using Telerik.VSX.Internal.ProjectManagement;

    internal class WpfConvertDistributionFilter : CompositeFilter {
        private readonly List<IDistributionFilter> filters;

        public WpfConvertDistributionFilter(TargetFramework targetFramework) {
            // The list is built once per instance, and the same list object is returned on every
            // read of Filters.
            this.filters = new List<IDistributionFilter>();
            this.filters.Add(new TargetFrameworkDistributionFilter(targetFramework));
            this.filters.Add(new LatestOnlyAssemblyFilter());
        }

        protected override List<IDistributionFilter> Filters {
            get {
                return filters;
            }
        }
    }
}
