using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Telerik.VSX.Internal;

namespace Telerik.VSX.DistributionListing.DistributionDiscovery
{
    /// <summary>
    /// Makes a product's distribution tokens. The version is the main assembly's version; the
    /// configuration is Trial when the main assembly is a trial build.
    /// </summary>
    public abstract class DistributionTokenFactory
    {
        protected DistributionTokenFactory(DistributionSearchInfo searchInfo)
        {
            this.SearchInfo = searchInfo;
            this.FileOperator = new FileOperator();
        }

        protected DistributionSearchInfo SearchInfo { get; private set; }

        protected IFileOperator FileOperator { get; private set; }

        protected abstract string DistributionName { get; }

        protected abstract string GetDistributionTitle(Version version, DistributionKind kind, DistributionConfiguration configuration);

        /// <summary>
        /// True when every identifier assembly file is in the folder.
        /// </summary>
        internal virtual bool CheckFolderContainsDistribution(string folderPath)
        {
            return this.FileOperator.CheckDirectoryExists(folderPath)
                && this.SearchInfo.DistributionItentifierAssemblyFileNames.All(fileName => this.FileOperator.CheckExists(this.FileOperator.CombinePath(folderPath, fileName)));
        }

        internal IList<string> GetIdentifierAssemblyPaths(string folderPath)
        {
            return this.SearchInfo.DistributionItentifierAssemblyFileNames.Select(fileName => this.FileOperator.CombinePath(folderPath, fileName)).ToList();
        }

        /// <summary>
        /// The load informations are those of the identifier assemblies, the main one first.
        /// </summary>
        internal virtual DistributionToken CreateToken(IList<string> loadInformations, DistributionKind kind)
        {
            string mainLoadInformation = loadInformations[0];
            AssemblyName assemblyName = AssemblyWrap.IsPath(mainLoadInformation)
                ? this.FileOperator.GetAssemblyNameFromPath(mainLoadInformation)
                : new AssemblyName(mainLoadInformation);
            DistributionConfiguration configuration = new AssemblyWrap(mainLoadInformation).Trial
                ? DistributionConfiguration.Trial
                : DistributionConfiguration.Release;
            string title = this.GetDistributionTitle(assemblyName.Version, kind, configuration);

            return new DistributionToken(this.DistributionName, title, assemblyName.Version, kind, configuration, mainLoadInformation);
        }
    }
}
