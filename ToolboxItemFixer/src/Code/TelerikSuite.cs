/*
 * Base class for suites: DistributionTokens calls GetDistributionTokens only on its first read and
 * caches a read-only wrapper of the list. A null list makes the wrapper's constructor throw
 * ArgumentNullException, and the next read tries again.
 */
using System.Collections.Generic;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using System.Collections.ObjectModel;

namespace ToolboxItemFixer.Code
{
    public abstract class TelerikSuite
	{
		private ReadOnlyCollection<DistributionToken> _distributionTokens;

		protected abstract IList<DistributionToken> GetDistributionTokens();

		public ReadOnlyCollection<DistributionToken> DistributionTokens
		{
			get
			{
				if (_distributionTokens == null)
				{
					_distributionTokens = new ReadOnlyCollection<DistributionToken>(this.GetDistributionTokens());
				}

				return _distributionTokens;
			}
		}
	}

}
