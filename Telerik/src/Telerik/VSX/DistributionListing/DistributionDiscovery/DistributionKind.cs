namespace Telerik.VSX.DistributionListing.DistributionDiscovery
{
    /// <summary>
    /// Where a distribution was found: Normal in the global assembly cache, Vendor in a folder the
    /// product's setup registered, Dev in the folder of the assembly the user last browsed to.
    /// BetaStore is read by callers and not produced by the searchers here.
    /// </summary>
    public enum DistributionKind
    {
        Normal,
        Vendor,
        BetaStore,
        Dev
    }
}
