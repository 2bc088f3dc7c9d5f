/*
 * Lists the distributions for the toolbox page. It searches with the host's DTE version, so
 * WFDistributionSearcher decides whether Bin40 is included.
 */
using System;
using System.Collections.Generic;
using Telerik.VSX.Controls;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.WinControls.VSX.AssemblyDiscovery;

namespace Telerik.WinControls.VSX.Controls
{
    /// <summary>
    /// The <see cref="T:Telerik.VSX.Controls.ToolBoxDistributionLister"/> object for RadControls for WinForms
    /// </summary>
    /// <api id="WinFormsToolBoxDistributionLister1" />
    internal class WFToolBoxDistributionLister : ToolBoxDistributionLister
    {
        public WFToolBoxDistributionLister(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
        }

        protected override IList<DistributionToken> GetAvailableDistributions(WizardContext context)
        {
            WFDistributionSearcher searcher = new WFDistributionSearcher(context.DTE.Version);

            // No target-framework filter is applied here. Every distribution the searcher finds
            // goes back to the base lister.
            return searcher.GetDistributions();
        }
    }
}
