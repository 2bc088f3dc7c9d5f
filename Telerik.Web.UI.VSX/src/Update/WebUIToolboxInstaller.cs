/*
 * Toolbox installer for the web controls that passes every argument to the base installer
 * unchanged and fixes only two settings: no AssemblyFoldersEx registration and a constant product
 * name.
 */
using System.Collections.Generic;
using EnvDTE;
using Telerik.VSX;
using Telerik.VSX.DistributionListing;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.Update;

namespace Telerik.Web.UI.VSX.Update
{
    class WebUIToolboxInstaller : ToolboxInstaller
    {
        public WebUIToolboxInstaller(DTE dte, string defaultTabName, string categoriesFormatString, TargetFramework targetFramework, IList<AssemblyWrap> assemblies, System.IServiceProvider serviceProvider, string distributionFolder)
            : base(dte, defaultTabName, categoriesFormatString, targetFramework, assemblies, serviceProvider, distributionFolder)
        {
        }

        protected override bool ShouldRegisterAssemblyFoldersEx
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The product name is a constant, not read from the assemblies or the distribution folder.
        /// </summary>
        protected override string ProductName
        {
            get
            {
                return "RadControls for ASP.NET AJAX";
            }
        }
    }
}
