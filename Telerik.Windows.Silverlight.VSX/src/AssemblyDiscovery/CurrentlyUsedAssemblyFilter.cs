/*
 * Limits the base used-assembly filter to Silverlight by naming Telerik.Windows.Controls as the
 * main assembly that the base logic checks.
 */
using Telerik.VSX;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.Internal;
using Telerik.VSX.WizardEngine;

namespace Telerik.Windows.Silverlight.VSX.AssemblyDiscovery
{
	internal class CurrentlyUsedAssemblyFilter: Telerik.VSX.DistributionListing.DistributionDiscovery.CurrentlyUsedAssemblyFilter
	{
		public CurrentlyUsedAssemblyFilter(WizardContext context)
			: base(context)
		{
		}

		protected override string MainAssemblyName
		{
			get { return ConfigurationConstants.SilverlightAssemblyName; }
		}
	}
}
