using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.VSX.Internal;

namespace Telerik.VSX.DistributionListing.DistributionDiscovery
{
    /// <summary>
    /// Finds the distributions in the product's install folders listed in the registry: each
    /// binary folder under an install folder that holds every identifier assembly is one
    /// distribution.
    /// </summary>
    public class FileBasedDistributionSearcher
    {
        public FileBasedDistributionSearcher(DistributionSearchInfo searchInfo)
        {
            this.DistributionSearchInfo = searchInfo;
            this.FileOperator = new FileOperator();
        }

        protected DistributionSearchInfo DistributionSearchInfo { get; private set; }

        protected IFileOperator FileOperator { get; private set; }

        /// <summary>
        /// The creator gets the paths of the identifier assemblies, the main one first.
        /// </summary>
        public virtual IList<DistributionToken> GetDistributions(Func<IList<string>, DistributionToken> distributionTokenCreator)
        {
            List<DistributionToken> result = new List<DistributionToken>();
            foreach (string installDir in Telerik.VSX.Helpers.Registry.GetInstallDirsForKey(this.DistributionSearchInfo.ProductInstallationKeyName))
            {
                foreach (string folderName in this.DistributionSearchInfo.BinaryFileFolderNames)
                {
                    string folderPath = this.FileOperator.CombinePath(installDir, folderName);
                    if (this.CheckFolderContainsDistribution(folderPath))
                    {
                        result.Add(distributionTokenCreator(this.DistributionSearchInfo.DistributionItentifierAssemblyFileNames
                            .Select(fileName => this.FileOperator.CombinePath(folderPath, fileName)).ToList()));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// True when the folder exists and holds every identifier assembly file.
        /// </summary>
        protected virtual bool CheckFolderContainsDistribution(string folderPath)
        {
            return this.FileOperator.CheckDirectoryExists(folderPath)
                && this.DistributionSearchInfo.DistributionItentifierAssemblyFileNames.All(fileName => this.FileOperator.CheckExists(this.FileOperator.CombinePath(folderPath, fileName)));
        }
    }
}
