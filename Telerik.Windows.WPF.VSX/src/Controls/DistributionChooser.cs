/*
 * Adapts the shared distribution chooser to WPF by supplying its factories. These give a searcher
 * keyed to the running DTE version, a filter using the model's target framework, a separate filter
 * for update checks and the main assembly file name.
 */
using System;
using EnvDTE;
using Telerik.VSX.Controls;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.Helpers;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.Windows.WPF.VSX.AssemblyDiscovery;

namespace Telerik.Windows.WPF.VSX.Controls
{
    class DistributionChooser : Telerik.VSX.Controls.DistributionChooser
    {
        public DistributionChooser(FieldInfo fieldInfo)
            :
            base(fieldInfo)
        {
        }

        protected override DistributionSearcher CreateDistributionSearcher()
        {
            // The DTE object is cast to _DTE to read Version, and that string goes to the searcher
            // unchanged.
            return new WPFDistributionSearcher(((_DTE)this.WizardContext.DTE).Version);
        }

        protected override CompositeFilter CreateDistributionFilter()
        {
            // The target framework is read from the model each time the filter is created.
            return new WPFAssemblyFilterer(this.Model.TargetFramework);
        }

        protected override CompositeFilter CreateUpdateCheckerDistributionFilter()
        {
            return new UpdateCheckerAssemblyFilter();
        }

        protected override String GetMainAssemblyFileName()
        {
            return "Telerik.Windows.Controls.dll";
        }
    }
}
