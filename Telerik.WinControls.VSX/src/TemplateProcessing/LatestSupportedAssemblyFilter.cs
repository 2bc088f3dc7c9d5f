/*
 * Builds a fixed list of three distribution filters: distinct first, then target framework, then
 * latest-only. The list is exposed through Filters for the composite base.
 */
using System.Collections.Generic;
using Telerik.VSX;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.WinControls.VSX.AssemblyDiscovery;

namespace Telerik.WinControls.VSX.TemplateProcessing
{
	class LatestSupportedAssemblyFilter : CompositeFilter
	{
		private readonly List<IDistributionFilter> filters;
		
		public LatestSupportedAssemblyFilter(TargetFramework targetFramework)
		{
			// Created once per instance, so every read of Filters returns the same list.
			this.filters = new List<IDistributionFilter>();
			this.filters.Add(new DistinctDistributionFilter());
			this.filters.Add(new WFTargetFrameworkDistributionFilter(targetFramework));
            this.filters.Add(new LatestOnlyAssemblyFilter());
			
		}

		protected override List<IDistributionFilter> Filters
		{
			get { return this.filters; }
		}
	}
}
