using System.Collections.Generic;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.VSX.DistributionListing.DistributionDiscovery
{
    /// <summary>
    /// Keeps the distributions that suit a project of the given target framework. A version's
    /// revision is the framework the build is for (e.g. 2012.2.615.40 is for .NET 4.0, .1050 for
    /// Silverlight 5); a build suits a project of the same family (desktop below 1000, Silverlight
    /// from 1000) whose framework is not older than the build's.
    /// </summary>
    public class TargetFrameworkDistributionFilter : DistributionFilterBase
    {
        public TargetFrameworkDistributionFilter(TargetFramework targetFramework)
        {
            this.TargetFramework = targetFramework;
        }

        protected TargetFramework TargetFramework { get; private set; }

        public override bool ShouldRemoveItem(IList<DistributionToken> distributions, int itemIndex)
        {
            int buildFramework = distributions[itemIndex].Version.Revision;
            int projectFramework = (int)this.TargetFramework;

            return buildFramework > projectFramework || buildFramework / 1000 != projectFramework / 1000;
        }
    }
}
