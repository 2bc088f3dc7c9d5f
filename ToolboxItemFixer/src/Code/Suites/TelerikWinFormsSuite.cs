/*
 * Suite whose distribution tokens come from a new WinForms searcher, whose GAC lookups return
 * nothing; TelerikSuite caches the result per instance.
 */
using System.Collections.Generic;
using ToolboxItemFixer.Code.Suites.NoGACDistributionSearchers;
using Telerik.VSX.DistributionListing.DistributionDiscovery;

namespace ToolboxItemFixer.Code.Suites
{
    public class TelerikWinFormsSuite : TelerikSuite
    {
        protected override IList<DistributionToken> GetDistributionTokens()
        {
            var wfDistributionSearcher = new WinForms();
            return wfDistributionSearcher.GetDistributions();
        }
    }
}
