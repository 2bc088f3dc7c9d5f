namespace Telerik.VSX.DistributionListing.DistributionDiscovery
{
    /// <summary>
    /// The build of a distribution: Trial when its main assembly's file description contains
    /// "Trial", Release otherwise.
    /// </summary>
    public enum DistributionConfiguration
    {
        Release,
        Trial
    }
}
