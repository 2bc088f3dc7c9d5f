/*
 * Adapts the base distribution chooser to Silverlight. It plugs in the Silverlight searcher, a
 * distribution filter for the model's target framework, the update-checker filter and the main
 * assembly file name used for detection.
 */
using System.Windows.Forms;
using Telerik.VSX.Controls;
using Telerik.VSX.Controls.Models;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.Internal;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.WizardEngine.Controls;
using Microsoft.VisualStudio.TemplateWizard;
using Microsoft.VisualStudio.Shell;
using System.ComponentModel.Design;
using Telerik.VSX.Controls.UI;
using Telerik.Windows.Silverlight.VSX.AssemblyDiscovery;

namespace Telerik.Windows.Silverlight.VSX.Controls
{
	internal class DistributionChooser : Telerik.VSX.Controls.DistributionChooser
	{
		public DistributionChooser(Telerik.VSX.WizardEngine.Configuration.FieldInfo fieldInfo)
			:base(fieldInfo)
		{
		}

		protected override DistributionSearcher CreateDistributionSearcher()
		{
			return new SLDistributionSearcher();
		}

		protected override CompositeFilter CreateDistributionFilter()
		{
			// Reads Model.TargetFramework at call time, so the filter matches whatever framework
			// the model holds when this factory runs.
			return new SLAssemblyWrapFilter(this.Model.TargetFramework);
		}
											
		protected override CompositeFilter CreateUpdateCheckerDistributionFilter()
		{
			return new UpdateCheckerAssemblyFilter();
		}

		protected override string GetMainAssemblyFileName()
		{
			// The file name, not the short assembly name, because this value is used to look for
			// the assembly file inside distribution folders.
			return ConfigurationConstants.SilverlightFileName;
		}
	}
}
