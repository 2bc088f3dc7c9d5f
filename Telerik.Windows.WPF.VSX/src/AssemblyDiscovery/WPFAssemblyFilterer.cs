/*
 * Builds a composite filter for discovered distributions from two filters, a distinct filter and
 * one bound to the given target framework.
 */
using System.Collections.Generic;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.Windows.WPF.VSX.AssemblyDiscovery
{
    class WPFAssemblyFilterer : CompositeFilter
    {
        /// <summary>
        /// Built once in the constructor, and every read of Filters returns this same list.
        /// </summary>
        private List<IDistributionFilter> filters;
        public WPFAssemblyFilterer(TargetFramework targetFramework)
        {
            this.filters = new List<IDistributionFilter>();
            this.filters.Add(new DistinctDistributionFilter());
            this.filters.Add(new TargetFrameworkDistributionFilter(targetFramework));
        }
        protected override List<IDistributionFilter> Filters
        {
            get { return this.filters; }
        }
    }
}
