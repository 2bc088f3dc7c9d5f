using System.Collections.Generic;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WizardEngine;

namespace Telerik.VSX.DistributionListing.DistributionDiscovery
{
    /// <summary>
    /// Keeps only the distributions of the version the wizard's project references now; with no
    /// project or no such reference, nothing is removed.
    /// </summary>
    public abstract class CurrentlyUsedAssemblyFilter : DistributionFilterBase
    {
        private readonly WizardContext context;

        protected CurrentlyUsedAssemblyFilter(WizardContext context)
        {
            this.context = context;
        }

        protected abstract string MainAssemblyName { get; }

        public override bool ShouldRemoveItem(IList<DistributionToken> distributions, int itemIndex)
        {
            ProjectAssemblyReferenceBase reference = this.context.Project == null ? null : this.context.Project.GetAssemblyReference(this.MainAssemblyName);
            return reference != null && distributions[itemIndex].Version.ToString() != reference.Version;
        }
    }
}
