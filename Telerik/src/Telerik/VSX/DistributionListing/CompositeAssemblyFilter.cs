using System.Collections.Generic;
using System.Linq;
using Telerik.VSX.Internal;

namespace Telerik.VSX.DistributionListing
{
    /// <summary>
    /// Accepts an assembly that every one of its filters accepts.
    /// </summary>
    public class CompositeAssemblyFilter : IAssemblyFilter
    {
        public CompositeAssemblyFilter()
        {
            this.AssemblyFilters = new List<IAssemblyFilter>();
        }

        public IList<IAssemblyFilter> AssemblyFilters { get; private set; }

        public bool Accepts(AssemblyWrap assembly)
        {
            return this.AssemblyFilters.All(filter => filter.Accepts(assembly));
        }
    }
}
