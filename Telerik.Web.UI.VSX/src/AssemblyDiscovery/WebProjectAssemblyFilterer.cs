/*
 * Combines three distribution filters for web projects: one dropping duplicates, one matching the
 * given target framework and one keeping supported assemblies. The base CompositeFilter reads them
 * through Filters.
 */
using System.Collections.Generic;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.Web.UI.VSX.AssemblyDiscovery
{
	internal class WebProjectAssemblyFilterer : CompositeFilter
	{
		private List<IDistributionFilter> filters;

		public WebProjectAssemblyFilterer(TargetFramework targetFramework)
		{
			// The list is built once in the constructor and the same instance is returned on every
			// read of Filters.
			this.filters = new List<IDistributionFilter>();
			this.filters.Add(new DistinctDistributionFilter());
			this.filters.Add(new TargetFrameworkDistributionFilter(targetFramework));
			this.filters.Add(new SupportedAssemblyFilter());
		}

		protected override List<IDistributionFilter> Filters
		{
			get
			{
				return this.filters;
			}
		}
	}
}
