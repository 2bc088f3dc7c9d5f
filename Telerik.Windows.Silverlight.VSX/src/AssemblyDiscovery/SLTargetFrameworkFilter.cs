/*
 * Removes distribution tokens that do not belong to one target framework, judged by the revision
 * part of each token's version.
 */
namespace Telerik.Windows.Silverlight.VSX.AssemblyDiscovery
{
    using System.Collections.Generic;

    using Telerik.VSX.DistributionListing.DistributionDiscovery;
    using Telerik.VSX.Internal.ProjectManagement;

    internal class SLTargetFrameworkFilter : DistributionFilterBase
    {
        private TargetFramework targetFramework;

        public SLTargetFrameworkFilter(TargetFramework targetFramework)
        {
            this.targetFramework = targetFramework;
        }

        public override bool ShouldRemoveItem(IList<DistributionToken> distributions, int itemIndex)
        {
            // True means remove: a token at version a.b.c.r is kept only when r equals the integer
            // value of targetFramework.
            return distributions[itemIndex].Version.Revision != (int)this.targetFramework;
        }
    }
}
