/*
 * Sets up the shared distribution search for RadControls for Silverlight by overriding the parts
 * of the base searcher. The search info, a token factory, a file-based searcher and a GAC-based
 * searcher are each created on first access and then cached. The factory and both searchers are
 * built from SearchInfo, which returns the one predefined search info, so they share its product
 * key name, binaries folder and identifier assembly. SLGACBasedDistributionSearcher returns an
 * empty list, so found distributions come from files only.
 */
namespace Telerik.Windows.Silverlight.VSX.AssemblyDiscovery
{
    using Telerik.VSX.DistributionListing.DistributionDiscovery;

    internal class SLDistributionSearcher : DistributionSearcher
    {
        private DistributionSearchInfo searchInfo;
        private SLDistributionTokenFactory distributionTokenFactory;
        private SLFileBasedDistributionSearcher specificFileBasedDistributionSearcher;
        private SLGACBasedDistributionSearcher specificGACBasedDistributionSearcher;

        internal DistributionSearchInfo PredefinedDistributionSearchInfo
        {
            get
            {
                if (this.searchInfo == null)
                {
                    // Built once: the product installation key name, the binaries folder searched
                    // under each install location, and the assembly whose presence identifies a
                    // distribution.
                    this.searchInfo = new DistributionSearchInfo()
                    {
                        ProductInstallationKeyName = @"RadControlsForSilverlight",
                        BinaryFileFolderNames = { @"Binaries\Silverlight" },
                        DistributionIdentifierAssemblyNames = { "Telerik.Windows.Controls" }
                    };
                }

                return this.searchInfo;
            }
        }

        internal override string LastSelectedMiscDistributionPath
        {
            get
            {
                // Not cached: a new SLConfiguration is created on every read, so the currently
                // stored value is returned each time.
                return new SLConfiguration().LastSelectedMiscAssembly;
            }
        }

        internal SLDistributionTokenFactory SpecificDistributionTokenFactory
        {
            get
            {
                if (this.distributionTokenFactory == null)
                {
                    // Passes SearchInfo rather than the field, so the factory gets the predefined
                    // search info even when it is the first part read.
                    this.distributionTokenFactory = new SLDistributionTokenFactory(this.SearchInfo);
                }

                return this.distributionTokenFactory;
            }
        }

        internal override FileBasedDistributionSearcher FileBasedDistributionSearcher
        {
            get
            {
                // The base-typed override forwards to the typed property, so both return the same
                // cached instance.
                return this.SpecificFileBasedDistributionSearcher;
            }
        }

        internal virtual SLFileBasedDistributionSearcher SpecificFileBasedDistributionSearcher
        {
            get
            {
                if (this.specificFileBasedDistributionSearcher == null)
                {
                    this.specificFileBasedDistributionSearcher = new SLFileBasedDistributionSearcher(this.SearchInfo);
                }

                return this.specificFileBasedDistributionSearcher;
            }
        }

        internal override GACBasedDistributionSearcher GACBasedDistributionSearcher
        {
            get
            {
                return this.SpecificGACBasedDistributionSearcher;
            }
        }

        internal virtual SLGACBasedDistributionSearcher SpecificGACBasedDistributionSearcher
        {
            get
            {
                if (this.specificGACBasedDistributionSearcher == null)
                {
                    this.specificGACBasedDistributionSearcher = new SLGACBasedDistributionSearcher(this.SearchInfo);
                }

                return this.specificGACBasedDistributionSearcher;
            }
        }

        internal override DistributionTokenFactory DistributionTokenFactory
        {
            get
            {
                return this.SpecificDistributionTokenFactory;
            }
        }

        protected override DistributionSearchInfo SearchInfo
        {
            get
            {
                // Routes the base class's search info to the predefined instance, which is also
                // what every lazily built part receives.
                return this.PredefinedDistributionSearchInfo;
            }
        }
    }
}
