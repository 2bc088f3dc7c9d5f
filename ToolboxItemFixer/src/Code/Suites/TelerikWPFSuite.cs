/*
 * Gets the suite's distribution tokens from a new WPF distribution searcher each time they are
 * asked for, passing on its list.
 */
using System.Collections.Generic;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using ToolboxItemFixer.Code.Suites.NoGACDistributionSearchers;

namespace ToolboxItemFixer.Code.Suites
{
    public class TelerikWPFSuite : TelerikSuite
    {
        protected override IList<DistributionToken> GetDistributionTokens()
        {
            var distributionSearcher = new WPF();
            return distributionSearcher.GetDistributions();
        }
    }
}
