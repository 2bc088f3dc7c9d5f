/*
 * Suite whose distribution tokens come from a new SLDistributionSearcher, used as is with no GAC
 * override; TelerikSuite caches the result per instance.
 */
using System.Collections.Generic;
using Telerik.Windows.Silverlight.VSX.AssemblyDiscovery;
using Telerik.VSX.DistributionListing.DistributionDiscovery;

namespace ToolboxItemFixer.Code.Suites
{
    public class TelerikSilverlightSuite : TelerikSuite
    {
        protected override IList<DistributionToken> GetDistributionTokens()
        {
            var distributionSearcher = new SLDistributionSearcher();
            return distributionSearcher.GetDistributions();
        }
    }
}
