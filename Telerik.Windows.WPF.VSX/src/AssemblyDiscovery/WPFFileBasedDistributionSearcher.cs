/*
 * Decides whether a folder holds a WPF distribution usable by a given target framework. It reads
 * the file version of each identifier assembly and compares that version's revision with the
 * framework's numeric value. WPFDistributionTokenFactory shares the static check, and the instance
 * override applies it only after the base searcher's own test passes.
 */
namespace Telerik.Windows.WPF.VSX.AssemblyDiscovery {
    using System;
    using System.IO;
    using Telerik.VSX;
    using Telerik.VSX.DistributionListing.DistributionDiscovery;
    using Telerik.VSX.Internal.ProjectManagement;
    using Telerik.VSX.Helpers;

    internal class WPFFileBasedDistributionSearcher : FileBasedDistributionSearcher {
        public WPFFileBasedDistributionSearcher(DistributionSearchInfo searchInfo, TargetFramework targetFramework)
            : base(searchInfo) {
            this.TargetFramework = targetFramework;
        }

        private TargetFramework TargetFramework { get; set; }

        public static bool CheckFolderContainsWPFDistribution(string folderPath, DistributionSearchInfo searchInfo, Telerik.VSX.Internal.IFileOperator fileOperator, TargetFramework targetFramework) {
            // Every identifier assembly must pass. The first one with too high a revision rejects
            // the whole folder, and an empty list of names accepts it.
            foreach (var fileName in searchInfo.DistributionItentifierAssemblyFileNames) {
                string fileFullPath = Path.Combine(folderPath, fileName);
                string version = fileOperator.GetVersionInfo(fileFullPath).FileVersion;
                // A null or malformed file version string makes the Version constructor throw, so
                // such a file ends the check with an exception rather than a false result.
                var assemblyVersion = new Version(version);
                if (!CheckAssemblyVersionedForTargetFramework(assemblyVersion, targetFramework)) {
                    return false;
                }
            }
            return true;
        }

        public static bool CheckAssemblyVersionedForTargetFramework(Version assemblyVersion, TargetFramework targetFramework) {
            // The revision is compared directly with the enum value. For example, revision 35
            // passes only when (int)targetFramework is 35 or more, and a three-part version has
            // revision -1, so it passes for any non-negative framework value.
            int targetFrameworkSubversion = assemblyVersion.Revision;
            return targetFrameworkSubversion <= (int)targetFramework;
        }

        protected override bool CheckFolderContainsDistribution(string folderPath) {
            if (!base.CheckFolderContainsDistribution(folderPath)) {
                return false;
            }

            return CheckFolderContainsWPFDistribution(folderPath, this.DistributionSearchInfo, this.FileOperator, this.TargetFramework);
        }
    }
}
