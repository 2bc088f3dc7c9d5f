/*
 * Supplies the WPF parts of a toolbox update: the tab and category name formats, the assemblies to
 * install and the installer object. The base class drives the update and calls these overrides.
 */
using System;
using System.Collections.Generic;
using EnvDTE;
using Telerik.VSX.Actions;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.Update;
using Telerik.VSX.WizardEngine;

namespace Telerik.Windows.WPF.VSX.Actions
{
    class UpdateToolBoxAction : UpdateToolBoxActionBase
    {
        protected override String VersionBasedTabNameFormatString
        {
            // String.Format throws when a placeholder index has no argument, so the base class
            // must pass at least four values. Index 2 is not referenced here.
            get { return "RadControls for WPF {0} Q{1} NET {3}"; }
        }

        protected override String VersionBasedCategoriesFormatString
        {
            get { return "Telerik {0} {1} Q{2} NET {4}"; }
        }

        protected override IList<AssemblyWrap> GetToolboxAssemblies(AssemblyWrap mainAssembly, WizardContext wizardContext)
        {
            return this.GetFilteredDistributionToolboxAssemblies(mainAssembly, wizardContext);
        }

        protected override ToolboxInstaller CreateToolboxInstaller(DTE dte, string tabName, string categoriesFormatString, TargetFramework targetFramework, IList<AssemblyWrap> assemblies, IServiceProvider serviceProvider, string distributionFolder)
        {
            return new Update.WPFToolboxInstaller(dte, tabName, categoriesFormatString, targetFramework, assemblies, serviceProvider, distributionFolder);
        }
    }
}
