using System.Collections.Generic;
using System.IO;

namespace Telerik.VSX.DistributionListing.DistributionDiscovery
{
    /// <summary>
    /// Lists a product's installed distributions: those in the install folders the registry names
    /// (Vendor), those in the global assembly cache (Normal), and the one in the folder of the
    /// assembly the user last browsed to (Dev), in that order.
    /// </summary>
    public abstract class DistributionSearcher
    {
        private FileBasedDistributionSearcher fileBasedDistributionSearcher;
        private GACBasedDistributionSearcher gacBasedDistributionSearcher;

        internal virtual FileBasedDistributionSearcher FileBasedDistributionSearcher
        {
            get
            {
                if (this.fileBasedDistributionSearcher == null)
                {
                    this.fileBasedDistributionSearcher = new FileBasedDistributionSearcher(this.SearchInfo);
                }

                return this.fileBasedDistributionSearcher;
            }
        }

        internal virtual GACBasedDistributionSearcher GACBasedDistributionSearcher
        {
            get
            {
                if (this.gacBasedDistributionSearcher == null)
                {
                    this.gacBasedDistributionSearcher = new GACBasedDistributionSearcher(this.SearchInfo);
                }

                return this.gacBasedDistributionSearcher;
            }
        }

        internal abstract DistributionTokenFactory DistributionTokenFactory { get; }

        /// <summary>
        /// The path of the assembly the user last browsed to, or empty.
        /// </summary>
        internal abstract string LastSelectedMiscDistributionPath { get; }

        protected abstract DistributionSearchInfo SearchInfo { get; }

        public virtual IList<DistributionToken> GetDistributions()
        {
            DistributionTokenFactory factory = this.DistributionTokenFactory;
            List<DistributionToken> result = new List<DistributionToken>();
            result.AddRange(this.FileBasedDistributionSearcher.GetDistributions(loadInformations => factory.CreateToken(loadInformations, DistributionKind.Vendor)));
            result.AddRange(this.GACBasedDistributionSearcher.GetDistributions(loadInformations => factory.CreateToken(loadInformations, DistributionKind.Normal)));

            string miscPath = this.LastSelectedMiscDistributionPath;
            if (!string.IsNullOrEmpty(miscPath))
            {
                string miscFolder = Path.GetDirectoryName(miscPath);
                if (factory.CheckFolderContainsDistribution(miscFolder))
                {
                    result.Add(factory.CreateToken(factory.GetIdentifierAssemblyPaths(miscFolder), DistributionKind.Dev));
                }
            }

            return result;
        }
    }
}
