/*
 * Toolbox distribution lister that takes its entries from a WPFDistributionSearcher created for
 * the current DTE version. Because of that, it lists only distributions whose framework that IDE
 * version allows.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.VSX;
using Telerik.VSX.Controls;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;

namespace Telerik.Windows.WPF.VSX.Controls
{
	internal class WPFToolBoxDistributionLister : Telerik.VSX.Controls.ToolBoxDistributionLister
	{
		#region Constructors

		public WPFToolBoxDistributionLister(FieldInfo fieldInfo)
			: base(fieldInfo)
		{
		}

		#endregion

		#region Methods

		protected override IList<DistributionToken> GetAvailableDistributions(WizardContext context)
		{
			// The searcher throws NotSupportedException when context.DTE.Version is not one of the
			// versions it maps.
			var wpfAssemblySearcher = new AssemblyDiscovery.WPFDistributionSearcher(context.DTE.Version);
			return wpfAssemblySearcher.GetDistributions();
		}

		#endregion
	}
}
