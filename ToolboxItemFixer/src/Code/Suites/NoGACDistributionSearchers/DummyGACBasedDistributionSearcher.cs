/*
 * A GAC-based searcher that finds nothing: GetDistributions returns a new empty list on each call
 * and never invokes the token creator, so lookups through it contribute no distributions.
 */
using System;
using System.Collections.Generic;
using Telerik.Web.UI.VSX.AssemblyDiscovery;
using Telerik.VSX.DistributionListing.DistributionDiscovery;

namespace ToolboxItemFixer.Code.Suites.NoGACDistributionSearchers
{
    public class DummyGACBasedDistributionSearcher : GACBasedDistributionSearcher
    {
        public DummyGACBasedDistributionSearcher(DistributionSearchInfo searchInfo)
            : base(searchInfo)
        { }

        public override IList<DistributionToken> GetDistributions(Func<IList<string>, DistributionToken> distributionTokenCreator)
        {
            return new List<DistributionToken>();
        }
    }

}
