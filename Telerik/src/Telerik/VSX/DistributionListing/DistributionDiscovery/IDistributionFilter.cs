using System.Collections.Generic;

namespace Telerik.VSX.DistributionListing.DistributionDiscovery
{
    /// <summary>
    /// Removes distributions from a list in place.
    /// </summary>
    public interface IDistributionFilter
    {
        void Filter(IList<DistributionToken> distributions);
    }
}
