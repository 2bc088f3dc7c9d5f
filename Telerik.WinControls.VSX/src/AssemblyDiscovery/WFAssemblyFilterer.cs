using System.Collections.Generic;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.WinControls.VSX.AssemblyDiscovery
{
    /// <summary>
    /// Keeps each discovered distribution once, then those that suit the target framework by the
    /// WinForms rule; the filter DistributionChooser offers distributions through.
    /// </summary>
    internal class WFAssemblyFilterer : CompositeFilter
    {
        private readonly List<IDistributionFilter> filters;

        public WFAssemblyFilterer(TargetFramework targetFramework)
        {
            this.filters = new List<IDistributionFilter>();
            this.filters.Add(new DistinctDistributionFilter());
            this.filters.Add(new WFTargetFrameworkDistributionFilter(targetFramework));
        }

        protected override List<IDistributionFilter> Filters
        {
            get { return this.filters; }
        }
    }
}
