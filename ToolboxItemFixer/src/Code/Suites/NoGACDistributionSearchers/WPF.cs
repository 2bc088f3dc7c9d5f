/*
 * WPF distribution searcher for the configured IDE version. Its GAC-based searcher is a
 * DummyGACBasedDistributionSearcher, created on first access with this searcher's SearchInfo and
 * reused afterwards, so GAC lookups through it return nothing.
 */
using Telerik.Windows.WPF.VSX.AssemblyDiscovery;
using Telerik.VSX.DistributionListing.DistributionDiscovery;

namespace ToolboxItemFixer.Code.Suites.NoGACDistributionSearchers
{
    class WPF : WPFDistributionSearcher
    {
        public WPF()
            : base(Properties.Settings.Default.IdeVersion)
        { }

        GACBasedDistributionSearcher gacBasedDistributionSearcher;
        internal override GACBasedDistributionSearcher GACBasedDistributionSearcher
        {
            get
            {
                if (gacBasedDistributionSearcher == null)
                {
                    gacBasedDistributionSearcher = new DummyGACBasedDistributionSearcher(this.SearchInfo);
                }

                return gacBasedDistributionSearcher;
            }
        }
    }
}
