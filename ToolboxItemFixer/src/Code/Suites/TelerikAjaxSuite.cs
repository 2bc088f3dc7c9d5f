/*
 * Suite whose distribution tokens come from a newly created AJAX searcher; TelerikSuite calls this
 * once per suite instance and caches the result.
 */
using System.Collections.Generic;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using ToolboxItemFixer.Code.Suites.NoGACDistributionSearchers;

namespace ToolboxItemFixer.Code.Suites
{
    public class TelerikAjaxSuite : TelerikSuite
    {
        protected override IList<DistributionToken> GetDistributionTokens()
        {
            var distributionSearcher = new AJAX();
            return distributionSearcher.GetDistributions();
        }
    }
}
