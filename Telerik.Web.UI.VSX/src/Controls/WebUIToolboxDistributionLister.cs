using System.Collections.Generic;
using Telerik.VSX.Controls;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.Web.UI.VSX.AssemblyDiscovery;

namespace Telerik.Web.UI.VSX.Controls
{
    internal class WebUIToolBoxDistributionLister : ToolBoxDistributionLister
    {
        public WebUIToolBoxDistributionLister(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
        }

        /// <summary>
        /// The search depends on the IDE version, so the toolbox is only offered distributions
        /// found for the running IDE.
        /// </summary>
        protected override IList<DistributionToken> GetAvailableDistributions(WizardContext context)
        {
            WebUIDistributionSearcher searcher = new WebUIDistributionSearcher(context.DTE.Version);
            return searcher.GetDistributions();
        }
    }
}
