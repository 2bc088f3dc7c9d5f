/*
 * Gives the shared upgrade monitor a type in the WinForms namespace. Its two constructors forward
 * unchanged to the base: one takes a service provider and the other a notification manager. Both
 * also take the available distributions, the product name and the reference to monitor.
 */
using System;
using System.Collections.Generic;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.Helpers;

namespace Telerik.WinControls.VSX.Helpers
{
	class UpgradeAvailabilityMonitor : Telerik.VSX.Helpers.UpgradeAvailabilityMonitor
	{
		public UpgradeAvailabilityMonitor(IList<DistributionToken> availableDistributions, IServiceProvider serviceProvider, string productName, string referenceToMonitor) 
			: base(availableDistributions, serviceProvider, productName, referenceToMonitor)
		{}

		public UpgradeAvailabilityMonitor(IList<DistributionToken> availableDistributions, INotificationManager notificationManager, string productName, string referenceToMonitor) 
			: base(availableDistributions, notificationManager, productName, referenceToMonitor)
		{}
	}
}
