/*
 * Finds installed distributions through the base searcher and drops any built for a newer
 * framework than the host DTE version can target. The constructor maps the DTE version to a
 * maximum TargetFramework. The search info, built on first use, lists which binary folders to scan
 * for that version. Both values feed the token factory and the file-based searcher, which are also
 * created on first use and then reused. GetDistributions takes the base class result and filters
 * it in place with CheckDistributionApplicableForMaxTargetFramework.
 */
using System;
using System.Collections.Generic;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.Web.UI.VSX.AssemblyDiscovery
{
    internal class WebUIDistributionSearcher : DistributionSearcher
    {
        private DistributionSearchInfo searchInfo;
        private WebUIDistributionTokenFactory distributionTokenFactory;
        private WebUIFileBasedDistributionSearcher specificFileBasedDistributionSearcher;
        private string dteVersion;

        /// <summary>
        /// The switch throws NotImplementedException for any DTE version other than "8.0", "9.0",
        /// "10.0" or "11.0", so an instance only exists for those four. The maximum framework has
        /// to be set here, because both lazily created helpers read it when they are built.
        /// </summary>
        public WebUIDistributionSearcher(string dteVersion)
        {
            this.dteVersion = dteVersion;
            this.InitMaximumSupportedTargetFramework(this.dteVersion);
        }

        internal DistributionSearchInfo PredefinedDistributionSearchInfo
        {
            get
            {
                // Built once and cached, so every later read returns the same object.
                if (this.searchInfo == null)
                {
                    this.searchInfo = new DistributionSearchInfo
                    {
                        ProductInstallationKeyName = "RadControlsForASPNETAJAX",
                        BinaryFileFolderNames = 
                        { 
                            "Bin", 
                            "Bin20",                            
                        },
                        DistributionIdentifierAssemblyNames = 
                        { 
                            "Telerik.Web.UI"                            
                        }

                    };                    

                    // Folder list by version: "8.0" scans Bin and Bin20, "9.0" adds Bin35, and
                    // "10.0" and "11.0" add Bin35 and then Bin40, giving four folders.
                    if (this.dteVersion == "9.0" || this.dteVersion == "10.0" || this.dteVersion == "11.0")
                    {
                        this.searchInfo.BinaryFileFolderNames.Add("Bin35");
                    }
                    
                    if (this.dteVersion == "10.0" || this.dteVersion == "11.0")
                    {
                        this.searchInfo.BinaryFileFolderNames.Add("Bin40");
                    }
                }

                return this.searchInfo;
            }
        }

        internal override string LastSelectedMiscDistributionPath
        {
            get
            {
                // A new WebConfiguration is created on each read; nothing is cached in this class.
                return new WebConfiguration().LastSelectedMiscAssembly;
            }
        }

        internal WebUIDistributionTokenFactory SpecificDistributionTokenFactory
        {
            get
            {
                // Created on first access from the search info and the maximum framework fixed in
                // the constructor; later reads return the same factory.
                if (this.distributionTokenFactory == null)
                {
                    this.distributionTokenFactory = new WebUIDistributionTokenFactory(this.SearchInfo, this.MaximumSupportedTargetFramework);
                }

                return this.distributionTokenFactory;
            }
        }

        internal override DistributionTokenFactory DistributionTokenFactory
        {
            get { return this.SpecificDistributionTokenFactory; }
        }

        internal override FileBasedDistributionSearcher FileBasedDistributionSearcher
        {
            get { return this.SpecificFileBasedDistributionSearcher; }
        }

        /// <summary>
        /// Virtual and settable so that a different file-based searcher can be put in place; once a
        /// value is assigned, the null check keeps it instead of creating one.
        /// </summary>
        internal virtual WebUIFileBasedDistributionSearcher SpecificFileBasedDistributionSearcher
        {
            get
            {
                if (this.specificFileBasedDistributionSearcher == null)
                {
                    this.specificFileBasedDistributionSearcher = new WebUIFileBasedDistributionSearcher(this.SearchInfo, this.MaximumSupportedTargetFramework);
                }

                return this.specificFileBasedDistributionSearcher;
            }

            set
            {
                this.specificFileBasedDistributionSearcher = value;
            }
        }

        protected override DistributionSearchInfo SearchInfo
        {
            get { return this.PredefinedDistributionSearchInfo; }
        }

        private TargetFramework MaximumSupportedTargetFramework { get; set; }

        public override IList<DistributionToken> GetDistributions()
        {
            // Entries are removed in place, so the list returned by the base class must be
            // modifiable.
            IList<DistributionToken> result = base.GetDistributions();

            // Walks backwards so that RemoveAt(i) does not shift entries still to be visited;
            // walking forwards would skip the item after each removal.
            for (int i = result.Count - 1; i >= 0; i--)
            {
                DistributionToken currentToken = result[i];
                if (!this.CheckDistributionApplicableForMaxTargetFramework(currentToken))
                {
                    result.RemoveAt(i);
                }
            }

            return result;
        }

        public bool CheckDistributionApplicableForMaxTargetFramework(DistributionToken distributionToken)
        {
            // The token's Version.Revision is read as its framework number and compared with the
            // integer value of the maximum framework enum. A token passes when its revision is
            // less than or equal to that value; any higher revision drops it.
            int tokenTargetFrameworkVersion = distributionToken.Version.Revision;

            return (int)this.MaximumSupportedTargetFramework >= tokenTargetFrameworkVersion;
        }

        /// <summary>
        /// Only these four DTE version strings are accepted, and each maps to one maximum
        /// framework.
        /// </summary>
        private void InitMaximumSupportedTargetFramework(string dteVersion)
        {
            switch (dteVersion)
            {
                case "8.0": //Visual Studio 2005
                    MaximumSupportedTargetFramework = TargetFramework.Net20;
                    break;
                case "9.0": //Visual Studio 2008
                    MaximumSupportedTargetFramework = TargetFramework.Net35;
                    break;
                case "10.0": //Visual Studio 2010
                    MaximumSupportedTargetFramework = TargetFramework.Net40;
                    break;
                case "11.0": //Visual Studio 2012
                    MaximumSupportedTargetFramework = TargetFramework.Net45;
                    break;
                default:
                    throw new NotImplementedException("DTE version not supported.");
            }
        }
    }
}
