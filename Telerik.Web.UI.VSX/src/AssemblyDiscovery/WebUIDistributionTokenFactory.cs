/*
 * Creates distribution tokens for the Telerik.Web.UI product under the distribution name "RCAJAX".
 * A folder counts as a distribution only when the base check passes and a file-based search for
 * the target framework given to the constructor also succeeds. Titles are built from a fixed
 * format.
 */
using System;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.Web.UI.VSX.AssemblyDiscovery
{
    public class WebUIDistributionTokenFactory : DistributionTokenFactory
    {
        /// <summary>
        /// Placeholders are filled as {0} version, {1} configuration, {2} kind. For example,
        /// version 1.2.3 with configuration X and kind Y gives "Telerik.Web.UI, v.1.2.3 (X) [Y]".
        /// </summary>
        private const string TitleFormatString = "Telerik.Web.UI, v.{0} ({1}) [{2}]";

        public WebUIDistributionTokenFactory(DistributionSearchInfo searchInfo, TargetFramework targetFramework) : base(searchInfo) {
            // Kept for the framework-specific folder check in CheckFolderContainsDistribution.
            TargetFramework = targetFramework;
        }

        protected override string DistributionName {
            get {
                return "RCAJAX";
            }
        }

        private TargetFramework TargetFramework { get; set; }

        internal override bool CheckFolderContainsDistribution(string folderPath)
        {
            // Returns early so the framework-specific file search runs only on folders the base
            // check already accepts.
            if (!base.CheckFolderContainsDistribution(folderPath))
            {
                return false;
            }

            return WebUIFileBasedDistributionSearcher.CheckFolderContainsSLDistribution(folderPath, this.SearchInfo, this.FileOperator, this.TargetFramework);
        }

        protected override string GetDistributionTitle(Version version, DistributionKind kind, DistributionConfiguration configuration)
        {
            // The arguments are passed as version, configuration, kind to match the placeholder
            // order, not the parameter order.
            return String.Format(TitleFormatString, version, configuration, kind);
        }      
    }
}
