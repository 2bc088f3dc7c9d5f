/*
 * Lists the distributions offered for toolbox installation by running a new Silverlight
 * distribution searcher on each call and returning everything it finds, with no further filtering
 * in this class.
 */
using System.Collections.Generic;
using EnvDTE;
using Telerik.VSX.Controls;
using Telerik.VSX.Controls.Models;
using Telerik.VSX.Controls.UI;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.WizardFramework.UI;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.Windows.Silverlight.VSX.AssemblyDiscovery;
using Telerik.VSX.WizardEngine;

namespace Telerik.Windows.Silverlight.VSX.Controls
{
	internal class SLToolBoxDistributionLister : Telerik.VSX.Controls.ToolBoxDistributionLister
	{
		public SLToolBoxDistributionLister(FieldInfo fieldInfo)
			: base(fieldInfo)
		{ }

		protected override IList<DistributionToken> GetAvailableDistributions(WizardContext context)
		{
			SLDistributionSearcher distributionSearcher = new SLDistributionSearcher();
			return distributionSearcher.GetDistributions();
		}
	}
}
