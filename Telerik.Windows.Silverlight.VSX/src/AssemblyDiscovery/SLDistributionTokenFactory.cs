/*
 * Creates Silverlight distribution tokens under the short name "RCSL" with a readable title, and
 * narrows the base folder check with a Silverlight-specific one.
 */
namespace Telerik.Windows.Silverlight.VSX.AssemblyDiscovery
{
    using System;
    using Telerik.VSX.DistributionListing.DistributionDiscovery;
    using Telerik.Windows.Silverlight.VSX.Helpers;

    public class SLDistributionTokenFactory : DistributionTokenFactory
    {
        private const string TitleFormatString = "RadControls for Silverlight, v.{0} ({1}) [{2}]";

        public SLDistributionTokenFactory(DistributionSearchInfo searchInfo) : base(searchInfo)
        {
        }

        protected override string DistributionName
        {
            get
            {
                return "RCSL";
            }
        }

        internal override bool CheckFolderContainsDistribution(string folderPath)
        {
            var result = base.CheckFolderContainsDistribution(folderPath);
            // Short-circuits: the Silverlight check runs only when the base check has already
            // passed, and both must pass for the folder to count.
            result = result && SLFileBasedDistributionSearcher.CheckFolderContainsSLDistribution(folderPath, this.SearchInfo, this.FileOperator);
            return result;
        }

        protected override string GetDistributionTitle(Version version, DistributionKind kind, DistributionConfiguration configuration)
        {
            string result = string.Format(TitleFormatString, version, configuration, kind);
            return result;
        }
    }
}
