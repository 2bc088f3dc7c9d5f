namespace Telerik.Web.UI.VSX.AssemblyDiscovery
{    
    using System;
    using System.Collections.Generic;
    using Telerik.VSX.DistributionListing.DistributionDiscovery;

    /// <summary>
    /// This filter compares the distributions that are not of DistributionKind.Normal with the DistributionKind.Normal ones.
    /// It removes such a distribution if a DistributionKind.Normal one with the same name and version exists.
    /// </summary>
    internal class AmbiguousDistributionFilter : IDistributionFilter
    {
        /// <summary>
        /// Edits the given list in place. Non-Normal items are kept when no Normal item has the
        /// same name, or when the name matches but the version differs. Normal items are never
        /// removed.
        /// </summary>
        public void Filter(IList<DistributionToken> distributions)
        {
            Dictionary<string, List<System.Version>> dependedNames = new Dictionary<string, List<System.Version>>();

            // Removals happen after the loop, because removing from the list while enumerating it
            // would fail.
            IList<DistributionToken> SourceDependedDistributions = new List<DistributionToken>();

            foreach (DistributionToken distribution in distributions)
            {
                if (distribution.Kind == DistributionKind.Normal)
                {
                    if (!dependedNames.ContainsKey(distribution.Name))
                    {
                        dependedNames.Add(distribution.Name, new List<Version>());
                    }

                    // A name can map to several versions, so one non-Normal item is removed only
                    // when its exact version is in that list.
                    dependedNames[distribution.Name].Add(distribution.Version);
                }
                else
                {
                    SourceDependedDistributions.Add(distribution);
                }
            }

            foreach (DistributionToken item in SourceDependedDistributions)
            {
                if (dependedNames.ContainsKey(item.Name) && dependedNames[item.Name].Contains(item.Version))
                {
                    distributions.Remove(item);
                }
            }

        }
    }

}
