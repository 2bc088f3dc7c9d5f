/*
 * Creates WPF distribution tokens. It adds a target-framework check to the base folder test and
 * builds a display title from version, configuration and kind.
 */
namespace Telerik.Windows.WPF.VSX.AssemblyDiscovery {
    using System;
    using Telerik.VSX.DistributionListing.DistributionDiscovery;
    using Telerik.VSX.Internal.ProjectManagement;

    public class WPFDistributionTokenFactory : DistributionTokenFactory {
        private const string TitleFormatString = "RadControls for WPF, v.{0} ({1}) [{2}]";

        public WPFDistributionTokenFactory(DistributionSearchInfo searchInfo, TargetFramework targetFramework)
            : base(searchInfo) {
            this.TargetFramework = targetFramework;
        }

        protected override string DistributionName {
            get {
                return "RCWPF";
            }
        }

        private TargetFramework TargetFramework { get; set; }

        /// <summary>
        /// The base check runs first, so the WPF framework check only ever sees folders the base
        /// test has already accepted.
        /// </summary>
        internal override bool CheckFolderContainsDistribution(string folderPath) {
            if (!base.CheckFolderContainsDistribution(folderPath)) {
                return false;
            }

            return WPFFileBasedDistributionSearcher.CheckFolderContainsWPFDistribution(folderPath, this.SearchInfo, this.FileOperator, this.TargetFramework);
        }

        /// <summary>
        /// Arguments follow the placeholder numbers, not the parameter order: configuration fills
        /// the parentheses and kind fills the square brackets.
        /// </summary>
        protected override string GetDistributionTitle(Version version, DistributionKind kind, DistributionConfiguration configuration) {
            return string.Format(TitleFormatString, version, configuration, kind);
        }
    }
}
