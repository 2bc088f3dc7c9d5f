namespace Telerik.Windows.Silverlight.VSX.AssemblyDiscovery
{
    using System;
    using System.Collections.Generic;

    using Telerik.VSX.DistributionListing.DistributionDiscovery;
    using Telerik.VSX.UserSettings;

    /// <summary>
    /// Used to return RadControls for Silverlight from the GAC; returns an empty list as RadControls for Silverlight only distribute the binaries by file
    /// </summary>
    public class SLGACBasedDistributionSearcher : GACBasedDistributionSearcher
    {
        public SLGACBasedDistributionSearcher(DistributionSearchInfo searchInfo)
            : base(searchInfo)
        {
        }

        /// <summary>
        /// Returns an empty list; RadControls for Silverlight only distribute the binaries by file
        /// </summary>
        /// <returns>Returns an empty list; RadControls for Silverlight only distribute the binaries by file</returns>
        public override IList<DistributionToken> GetDistributions(Func<IList<string>, DistributionToken> distributionTokenCreator)
        {
            // The token creator is never called. A new list is returned each time, so callers may
            // add to it without affecting later calls.
            return new List<DistributionToken>();
        }
    }
}
