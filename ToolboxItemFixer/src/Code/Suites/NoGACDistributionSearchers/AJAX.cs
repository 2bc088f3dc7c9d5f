/*
 * Web UI distribution searcher tied to the IDE version in settings, whose GAC-based searcher is
 * replaced by a DummyGACBasedDistributionSearcher.
 */
namespace ToolboxItemFixer.Code.Suites.NoGACDistributionSearchers
{
    using Telerik.Web.UI.VSX.AssemblyDiscovery;
    using Telerik.VSX.DistributionListing.DistributionDiscovery;
    using ToolboxItemFixer.Properties;

    class AJAX : WebUIDistributionSearcher
    {
        private GACBasedDistributionSearcher gacBasedDistributionSearcher;

        public AJAX()
            : base(Settings.Default.IdeVersion)
        {
        }

        internal override GACBasedDistributionSearcher GACBasedDistributionSearcher
        {
            get
            {
                // Created on first access from SearchInfo, then reused for every later call.
                if (this.gacBasedDistributionSearcher == null)
                    this.gacBasedDistributionSearcher = new DummyGACBasedDistributionSearcher(this.SearchInfo);
                return this.gacBasedDistributionSearcher;
            }
        }
    }
}
