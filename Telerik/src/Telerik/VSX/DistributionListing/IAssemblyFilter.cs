using Telerik.VSX.Internal;

namespace Telerik.VSX.DistributionListing
{
    /// <summary>
    /// Tells whether an assembly of a distribution may be offered.
    /// </summary>
    public interface IAssemblyFilter
    {
        bool Accepts(AssemblyWrap assembly);
    }
}
