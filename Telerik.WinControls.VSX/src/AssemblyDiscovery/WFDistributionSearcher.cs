/*
 * Describes where WinForms distributions are searched for and hands that description to the shared
 * DistributionSearcher. The search info and the token factory are each built on first access and
 * then reused for the life of the searcher. The factory is built from that same search info, so
 * both see the same folder list. The host version given to the constructor decides whether one
 * extra binary folder is searched.
 */
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.Helpers;
using Telerik.VSX.Internal;

namespace Telerik.WinControls.VSX.AssemblyDiscovery
{
    /// <summary>
    /// The <see cref="T:Telerik.VSX.DistributionListing.DistributionDiscovery.DistributionSearcher"/> object for RadControls for WinForms
    /// </summary>
    /// <api id="WinFormsDistributionSearcher1" />
    internal class WFDistributionSearcher : DistributionSearcher
    {
        /// <summary>
        /// Compared as an exact string when the search info is built. Only "10.0" and "11.0" add
        /// the extra folder.
        /// </summary>
        private readonly string dteVersion;
        private DistributionSearchInfo searchInfo;
        private WFDistributionTokenFactory distributionTokenFactory;

        public WFDistributionSearcher(string dteVersion)
            : base()
        {
            this.dteVersion = dteVersion;
        }

        /// <api id="WinFormsDistributionSearcherSearchInfo1" />
        internal DistributionSearchInfo PredefinedDistributionSearchInfo
        {
            get
            {
                if (this.searchInfo == null)
                {
                    this.searchInfo = new DistributionSearchInfo
                    {
                        ProductInstallationKeyName = "RadControlsForWinForms",
                        BinaryFileFolderNames =
                        {
                            "Bin"
                        },
                        DistributionIdentifierAssemblyNames =
                        {
                            "Telerik.WinControls"
                        }
                    };

                    // Example: a host reporting "11.0" searches Bin and Bin40. A host reporting
                    // "9.0" or "12.0" searches only Bin.
                    if (dteVersion == "10.0" || dteVersion == "11.0")
                    {
                        this.searchInfo.BinaryFileFolderNames.Add("Bin40");
                    }
                }

                return this.searchInfo;
            }
        }

        /// <api id="WinFormsDistributionSearcherLastSelectedMiscDistributionPath1" />
        internal override string LastSelectedMiscDistributionPath
        {
            get
            {
                // A new WFConfiguration is created on every read, so the value reflects the user
                // setting stored at that moment rather than a cached copy.
                return new WFConfiguration().LastSelectedMiscAssembly;
            }
        }

        /// <api id="WinFormsDistributionSearcherSpecificDistributionTokenFactory1" />
        internal WFDistributionTokenFactory SpecificDistributionTokenFactory
        {
            get
            {
                if (this.distributionTokenFactory == null)
                {
                    // SearchInfo resolves to PredefinedDistributionSearchInfo, so the first access
                    // here also builds the search info if it does not exist yet.
                    this.distributionTokenFactory = new WFDistributionTokenFactory(this.SearchInfo);
                }
                return this.distributionTokenFactory;
            }
        }

        internal override DistributionTokenFactory DistributionTokenFactory
        {
            get
            {
                // The base searcher gets the WinForms factory through this override. It is the
                // same cached instance that SpecificDistributionTokenFactory returns.
                return this.SpecificDistributionTokenFactory;
            }
        }

        /// <summary>
        /// The search info
        /// </summary>
        /// <api id="WinFormsDistributionSearcherSearchInfo1" />
        protected override DistributionSearchInfo SearchInfo
        {
            get
            {
                return this.PredefinedDistributionSearchInfo;
            }
        }
    }
}
