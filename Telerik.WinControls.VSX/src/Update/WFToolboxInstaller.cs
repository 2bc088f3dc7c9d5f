/*
 * Specializes the shared toolbox installer for WinForms. The constructor passes every argument
 * through unchanged, and two overrides turn on AssemblyFoldersEx registration and supply the
 * product name.
 */
using System;
using System.Collections.Generic;
using EnvDTE;
using Telerik.VSX;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.Internal;
using Telerik.VSX.Update;

namespace Telerik.WinControls.VSX.Update
{
    /// <summary>
    /// The <see cref="T:Telerik.VSX.Update.ToolboxInstaller"/> object for RadControls for WinForms
    /// </summary>
    /// <api id="WinFormsToolboxInstaller1" />
    internal class WFToolboxInstaller : ToolboxInstaller
    {
        /// <api id="WinFormsToolboxInstallerConstructor1" />
        public WFToolboxInstaller(DTE dte, string defaultTabName, string categoriesFormatString, TargetFramework targetFramework,
            IList<AssemblyWrap> assemblies, IServiceProvider serviceProvider, string distributionFolder)
            : base(dte, defaultTabName, categoriesFormatString, targetFramework, assemblies, serviceProvider, distributionFolder)
        {
        }

        /// <api id="WinFormsToolboxInstallerShouldRegisterAssemblyFoldersEx1" />
        protected override bool ShouldRegisterAssemblyFoldersEx
        {
            get
            {
                // Always true, so every install made through this class takes the base installer's
                // AssemblyFoldersEx path.
                return true;
            }
        }

        /// <api id="WinFormsToolboxInstallerProductName1" />
        protected override string ProductName
        {
            get 
            { 
                // This text matches GlobalConstants.RadControlsForWinFormsProductName but is
                // written out separately, so a change to one does not reach the other.
                return "RadControls for WinForms";
            }
        }
    }
}
