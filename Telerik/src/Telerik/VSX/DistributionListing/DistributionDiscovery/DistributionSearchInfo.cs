using System.Collections.Generic;
using System.Linq;

namespace Telerik.VSX.DistributionListing.DistributionDiscovery
{
    /// <summary>
    /// What a product's searcher looks for: the registry key of the product's installs, the
    /// folders under an install folder that hold the binaries, and the assemblies that must all be
    /// present for a folder to hold a distribution (the first one is the main assembly).
    /// </summary>
    public class DistributionSearchInfo
    {
        public DistributionSearchInfo()
        {
            this.BinaryFileFolderNames = new List<string>();
            this.DistributionIdentifierAssemblyNames = new List<string>();
        }

        public string ProductInstallationKeyName { get; set; }

        public IList<string> BinaryFileFolderNames { get; private set; }

        public IList<string> DistributionIdentifierAssemblyNames { get; private set; }

        public IEnumerable<string> DistributionItentifierAssemblyFileNames
        {
            get { return this.DistributionIdentifierAssemblyNames.Select(name => name + ".dll"); }
        }
    }
}
