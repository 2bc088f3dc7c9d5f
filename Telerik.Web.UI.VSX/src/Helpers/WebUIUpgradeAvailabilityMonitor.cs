/*
 * Narrows the base upgrade monitor's project check so that Sitefinity projects never report an
 * available upgrade. The two constructors only forward to the matching base constructors, one
 * taking a service provider and one a notification manager.
 */
using System;
using System.Collections.Generic;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.Helpers;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.Web.UI.VSX.Helpers
{
    internal class WebUIUpgradeAvailabilityMonitor : UpgradeAvailabilityMonitor
    {
        public WebUIUpgradeAvailabilityMonitor(IList<DistributionToken> availableDistributions, IServiceProvider serviceProvider, string productName, string referenceToMonitor)
            : base(availableDistributions, serviceProvider, productName, referenceToMonitor)
        {

        }

        public WebUIUpgradeAvailabilityMonitor(IList<DistributionToken> availableDistributions, INotificationManager notificationManager, string productName, string referenceToMonitor)
            : base(availableDistributions, notificationManager, productName, referenceToMonitor)
        {

        }

        protected override bool CheckProjectSupportsUpgrade(IProjectWrapUIComponents project)
        {
            // The base check runs first, so the Sitefinity test can only exclude more projects and
            // never turns a rejected project into a supported one.
            if (base.CheckProjectSupportsUpgrade(project) == false)
            {
                return false;
            }

            if (ProjectWrap.CheckIsSitefinityProject(project))
            {
                return false;
            }

            return true;
        }
    }
}
