using System.Collections.Generic;
using EnvDTE;
using Telerik.VSX.Actions;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.TextTemplating.Configuration;
using Telerik.VSX.Update;
using Telerik.VSX.WizardEngine;
using Telerik.Web.UI.VSX.Update;
using System;

namespace Telerik.Web.UI.VSX.Actions
{
    internal class UpdateToolBoxAction : UpdateToolBoxActionBase
    {
        /// <summary>
        /// The format placeholders are filled by the base class. Index {2} is skipped in the tab
        /// name and {3} in the categories, so the tab and category text leave those arguments out.
        /// </summary>
        protected override string VersionBasedTabNameFormatString
        {
            get
            {
                return "RadControls for ASP.NET AJAX {0} Q{1} NET {3}";
            }
        }

        protected override string VersionBasedCategoriesFormatString
        {
            get
            {
                return "{0} {1} Q{2} NET {4}";
            }
        }

        protected override IList<Telerik.VSX.Internal.AssemblyWrap> GetToolboxAssemblies(AssemblyWrap mainAssembly, WizardContext wizardContext)
        {
            // Only the main assembly supplies toolbox items.
            return new AssemblyWrap[] { mainAssembly };
        }

        protected override ToolboxInstaller CreateToolboxInstaller(DTE dte, string tabName, string categoriesFormatString, TargetFramework targetFramework, System.Collections.Generic.IList<AssemblyWrap> assemblies, System.IServiceProvider serviceProvider, string distributionFolder)
        {
            return new WebUIToolboxInstaller(dte, tabName, categoriesFormatString, targetFramework, assemblies, serviceProvider, distributionFolder);
        }
    }
}
