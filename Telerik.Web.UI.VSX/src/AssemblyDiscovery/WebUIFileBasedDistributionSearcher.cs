/*
 * Narrows the base file-based distribution search to distributions built for a framework no newer
 * than a given maximum. A folder passes only if the base check accepts it and every identifier
 * assembly in it has a file-version revision no greater than the maximum framework's integer
 * value. The static helpers are public, so the same test can run without a searcher instance.
 */
namespace Telerik.Web.UI.VSX.AssemblyDiscovery
{
    using System;
    using System.IO;
    using Telerik.VSX;
    using Telerik.VSX.DistributionListing.DistributionDiscovery;
    using Telerik.VSX.Internal.ProjectManagement;
    using Telerik.VSX.WizardEngine.Configuration;
    using Telerik.Web.UI.VSX.Helpers;

    internal class WebUIFileBasedDistributionSearcher : FileBasedDistributionSearcher
    {
        public WebUIFileBasedDistributionSearcher(DistributionSearchInfo searchInfo, TargetFramework maximumTargetFramework)
            :base(searchInfo)
        {
            this.MaximumTargetFramework = maximumTargetFramework;
        }

        private TargetFramework MaximumTargetFramework { get; set; }

        public static bool CheckFolderContainsSLDistribution(string folderPath, DistributionSearchInfo searchInfo, Telerik.VSX.Internal.IFileOperator fileOperator, TargetFramework maximumTargetFramework)
        {
            // An empty identifier list returns true, and the first failing file ends the loop with
            // false.
            foreach (var fileName in searchInfo.DistributionItentifierAssemblyFileNames)
            {
                var filePath = Path.Combine(folderPath, fileName);
                var fileVersion = fileOperator.GetVersionInfo(filePath).FileVersion;
                // The Version constructor throws on a null or malformed version string, so such a
                // file raises an exception instead of returning false.
                var assemblyVersion = new Version(fileVersion);

                if (!CheckAssemblyVersionedForTargetFramework(assemblyVersion, maximumTargetFramework))
                {
                    return false;
                }
            }

            return true;
        }

        public static bool CheckAssemblyVersionedForTargetFramework(Version assemblyVersion, TargetFramework maximumTargetFramework)
        {
            // Example: file version 2013.1.403.40 has Revision 40 and is accepted only when
            // (int)maximumTargetFramework is 40 or more. A version with fewer than four parts has
            // Revision -1.
            var releaseNumber = assemblyVersion.Revision;

            return releaseNumber <= (int)maximumTargetFramework;
        }

        protected override bool CheckFolderContainsDistribution(string folderPath)
        {
            var baseResult = base.CheckFolderContainsDistribution(folderPath);

            if (!baseResult)
            {
                return false;
            }

            var result = CheckFolderContainsSLDistribution(folderPath, this.DistributionSearchInfo, this.FileOperator, this.MaximumTargetFramework);
            return result;
        }  
    }
}
