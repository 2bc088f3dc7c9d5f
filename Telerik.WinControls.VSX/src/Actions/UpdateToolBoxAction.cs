/*
 * Adapts the shared toolbox update to WinForms distributions. It formats the tab and category
 * names from a distribution version, picks the target framework, limits the assemblies to the
 * filtered distribution list, and builds a WFToolboxInstaller to do the install. When a version's
 * Revision exceeds 100, the three version-based overrides take their own path: they format the
 * names directly and return the default target framework. Every other version falls back to the
 * base behavior.
 */
using System;
using System.Collections.Generic;
using Telerik.VSX.Actions;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.Update;
using Telerik.WinControls.VSX.AssemblyDiscovery;
using Telerik.WinControls.VSX;
using Telerik.VSX.WizardEngine;

namespace Telerik.WinControls.VSX.Actions
{
    /// <summary>
    /// The <see cref="T:Telerik.VSX.Actions.UpdateToolBoxActionBase"/> object for RadControls for WinForms
    /// </summary>
    /// <api id="WinFormsUpdateToolBoxAction1" />
    internal class UpdateToolBoxAction : UpdateToolBoxActionBase
    {
        private const string Net20Revision = "20";

        #region Overrides

        protected override string VersionBasedTabNameFormatString
        {
            get
            {
                return "RadControls {0} Q{1}";
            }
        }

        protected override string VersionBasedCategoriesFormatString
        {
            get
            {
                return "{0} {1} Q{2}";
            }
        }

        protected override string FormatVersionBasedTabName(Version version)
        {
            if (IsOldVersionedDistribution(version))
            {
                return string.Format(VersionBasedTabNameFormatString, version.Major, version.Minor, version.Build, Net20Revision);
            }

            return base.FormatVersionBasedTabName(version);
        }

        protected override string FormatCategoriesTemplate(Version version)
        {
            if (IsOldVersionedDistribution(version))
            {
                return string.Format(VersionBasedCategoriesFormatString, "{0}", version.Major, version.Minor, version.Build, Net20Revision);
            }

            return base.FormatCategoriesTemplate(version);
        }

        protected override System.Collections.Generic.IList<AssemblyWrap> GetToolboxAssemblies(AssemblyWrap mainAssembly, WizardContext wizardContext)
        {
            // Only assemblies from the filtered distribution list reach the installer.
            return this.GetFilteredDistributionToolboxAssemblies(mainAssembly, wizardContext);
        }

        protected override ToolboxInstaller CreateToolboxInstaller(EnvDTE.DTE dte, string tabName, string categoriesFormatString, 
            TargetFramework targetFramework, IList<AssemblyWrap> assemblies, IServiceProvider serviceProvider, string distributionFolder)
        {
            // Every argument is passed unchanged to the WinForms installer, which adds the product
            // name and AssemblyFoldersEx registration.
            return new Telerik.WinControls.VSX.Update.WFToolboxInstaller(dte, tabName, categoriesFormatString, targetFramework, assemblies, serviceProvider, distributionFolder);
        }

        protected override TargetFramework GetTargetFramework(Version version)
        {
            if (IsOldVersionedDistribution(version))
            {
                // default(TargetFramework) is the enum's zero value. Here it replaces any
                // version-derived framework.
                return default(TargetFramework);
            }

            return base.GetTargetFramework(version);
        }

        #endregion

        #region Private Methods

        private bool IsOldVersionedDistribution(Version version)
        {
            // The same Revision > 100 test is shared by the tab name, the category template and
            // the target framework, so the three always agree for a given version.
            return version.Revision > 100;
        }

        #endregion
    }
}
