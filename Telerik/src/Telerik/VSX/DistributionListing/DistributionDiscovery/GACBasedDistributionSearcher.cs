using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.VSX.Helpers.GlobalAssemblyCache;

namespace Telerik.VSX.DistributionListing.DistributionDiscovery
{
    /// <summary>
    /// Finds the distributions in the global assembly cache: each version of the main identifier
    /// assembly for which every identifier assembly is there in the same version is one
    /// distribution.
    /// </summary>
    public class GACBasedDistributionSearcher
    {
        public GACBasedDistributionSearcher(DistributionSearchInfo searchInfo)
        {
            this.DistributionSearchInfo = searchInfo;
        }

        protected DistributionSearchInfo DistributionSearchInfo { get; private set; }

        /// <summary>
        /// The creator gets the display names of the identifier assemblies, the main one first.
        /// </summary>
        public virtual IList<DistributionToken> GetDistributions(Func<IList<string>, DistributionToken> distributionTokenCreator)
        {
            IList<string> names = this.DistributionSearchInfo.DistributionIdentifierAssemblyNames;
            List<AssemblyDetail> details = GacEnumerable.New
                .Where(assemblyName => names.Contains(assemblyName.Name, StringComparer.OrdinalIgnoreCase))
                .Select(assemblyName => new AssemblyDetail(assemblyName))
                .ToList();

            List<DistributionToken> result = new List<DistributionToken>();
            foreach (AssemblyDetail main in details.Where(detail => string.Equals(detail.Name, names[0], StringComparison.OrdinalIgnoreCase)))
            {
                List<string> loadInformations = names
                    .Select(name => details.FirstOrDefault(detail => string.Equals(detail.Name, name, StringComparison.OrdinalIgnoreCase) && detail.Version == main.Version))
                    .Where(detail => detail != null)
                    .Select(detail => detail.FullName)
                    .ToList();
                if (loadInformations.Count == names.Count)
                {
                    result.Add(distributionTokenCreator(loadInformations));
                }
            }

            return result;
        }
    }
}
