/*
 * Builds the assembly filter chain for web site projects: the web project filters for the given
 * target framework plus an AmbiguousDistributionFilter.
 */
using Telerik.Web.UI.VSX.Helpers;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.DistributionListing.DistributionDiscovery;

namespace Telerik.Web.UI.VSX.AssemblyDiscovery
{
    class WebSiteAssemblyFilterer : WebProjectAssemblyFilterer
    {
        public WebSiteAssemblyFilterer(TargetFramework targetFramework) : base(targetFramework)
        {
            this.Filters.Add(new AmbiguousDistributionFilter());
        }
    }
}
