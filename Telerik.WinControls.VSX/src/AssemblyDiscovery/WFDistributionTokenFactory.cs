/*
 * Gives distribution tokens built from a DistributionSearchInfo the WinForms short name and a
 * readable title.
 */
using System;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;

namespace Telerik.WinControls.VSX.AssemblyDiscovery
{
	public class WFDistributionTokenFactory : DistributionTokenFactory
	{
		private const string TitleFormatString = "RadControls for WinForms, v.{0} ({1}) [{2}]";

        public WFDistributionTokenFactory(DistributionSearchInfo searchInfo)
            : base(searchInfo) { }


		protected override string DistributionName => "RCWF";
		
		protected override string GetDistributionTitle(Version version, DistributionKind kind, DistributionConfiguration configuration)
		{
			// The arguments are not in parameter order: version fills {0}, configuration fills {1}
			// and kind fills {2}. A title therefore reads version, then configuration in
			// parentheses, then kind in brackets.
			return string.Format(TitleFormatString, version, configuration, kind);
		}
	}
}
