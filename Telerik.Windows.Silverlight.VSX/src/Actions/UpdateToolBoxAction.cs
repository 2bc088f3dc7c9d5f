/*
 * Adapts the base toolbox update to Silverlight. It supplies the tab and category name patterns,
 * takes the assemblies to install from the base class's filtered distribution lookup, and builds a
 * Silverlight toolbox installer from the arguments it receives.
 */
using System;
using System.Collections.Generic;
using EnvDTE;
using Microsoft.VisualStudio.Shell;
using Telerik.VSX;
using Telerik.VSX.Actions;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.Update;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.WizardFramework;
using Telerik.Windows.Silverlight.VSX.Helpers;

namespace Telerik.Windows.Silverlight.VSX.Actions
{
	internal class UpdateToolBoxAction : UpdateToolBoxActionBase
	{
		protected override string VersionBasedTabNameFormatString
		{
			get
			{
				// Two placeholders: formatting with "4" and "2" gives "RadControls for Silverlight
				// 4 Q2".
				return "RadControls for Silverlight {0} Q{1}";
			}
		}

		protected override string VersionBasedCategoriesFormatString
		{
			get
			{
				// Three placeholders, one more than the tab pattern; the last placeholder follows
				// the letter Q.
				return "Telerik {0} {1} Q{2}";
			}
		}

		protected override IList<Telerik.VSX.Internal.AssemblyWrap> GetToolboxAssemblies(AssemblyWrap mainAssembly, WizardContext wizardContext)
		{
			return this.GetFilteredDistributionToolboxAssemblies (mainAssembly, wizardContext);
		}
	  
		protected override ToolboxInstaller CreateToolboxInstaller(DTE dte, string tabName, string categoriesFormatString, TargetFramework targetFramework, IList<AssemblyWrap> assemblies, System.IServiceProvider serviceProvider, string distributionFolder)
		{
			// Passes every argument through unchanged, so the installer gets the tab name and
			// category pattern exactly as the base class computed them.
			return new Telerik.Windows.Silverlight.VSX.Update.SLToolboxInstaller(dte, tabName, categoriesFormatString, targetFramework, assemblies, serviceProvider, distributionFolder);
		}
	}						
}
