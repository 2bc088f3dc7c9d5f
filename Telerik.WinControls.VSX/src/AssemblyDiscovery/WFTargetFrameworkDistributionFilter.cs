/*
 * Decides which WinForms distributions to drop for a target framework by matching each
 * distribution's version Revision against the framework family. Revision 20 belongs to
 * Net20/Net30/Net35 and revision 40 to Net40/Net45.
 */
using System;
using System.Collections.Generic;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.WinControls.VSX.AssemblyDiscovery
{
    internal class WFTargetFrameworkDistributionFilter : TargetFrameworkDistributionFilter
    {
        public WFTargetFrameworkDistributionFilter(TargetFramework targetFramework)
            : base(targetFramework)
        {
        }

        public override bool ShouldRemoveItem(IList<DistributionToken> distributions, int itemIndex)
        {
            // A Revision above 100 is kept for every framework, before the framework is even
            // checked.
            if (distributions[itemIndex].Version.Revision > 100)
            {
                return false;
            }

            switch (TargetFramework)
            {
                case TargetFramework.Net20:
                case TargetFramework.Net30:
                case TargetFramework.Net35:
                    // Example: with Net35, revision 20 is kept and revision 40 is removed. With
                    // Net45 it is the reverse.
                    if (distributions[itemIndex].Version.Revision == 20)
                    {
                        return false;
                    }

                    return true;
                case TargetFramework.Net40:
                case TargetFramework.Net45:
                    if (distributions[itemIndex].Version.Revision == 40)
                    {
                        return false;
                    }

                    return true;
            }

            // Any framework other than the five listed throws NotSupportedException instead of
            // keeping or dropping the item.
            throw new NotSupportedException();
        }
    }
}
