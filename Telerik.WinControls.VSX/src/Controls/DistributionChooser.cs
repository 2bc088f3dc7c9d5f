/*
 * Adapts the shared distribution chooser to WinForms by giving the base class its filters, its
 * searcher and the main assembly file name. The distribution filter is tied to the model's target
 * framework. The searcher is tied to the version of the DTE from the wizard context.
 */
using Telerik.VSX;
using Telerik.VSX.Controls;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.WinControls.VSX.AssemblyDiscovery;

namespace Telerik.WinControls.VSX.Controls
{
	internal class DistributionChooser : Telerik.VSX.Controls.DistributionChooser
	{
        public DistributionChooser(FieldInfo fieldInfo) : base(fieldInfo)
        {
        }

	    protected override CompositeFilter CreateDistributionFilter()
	    {
            return new WFAssemblyFilterer(Model.TargetFramework);
	    }

	    protected override CompositeFilter CreateUpdateCheckerDistributionFilter()
	    {
                return new UpdateCheckerAssemblyFilter();
	    }

	    protected override DistributionSearcher CreateDistributionSearcher()
	    {
	        return new WFDistributionSearcher(WizardContext.DTE.Version);
	    }

	    protected override string GetMainAssemblyFileName()
	    {
            return "Telerik.WinControls.dll";
	    }
	}
}
