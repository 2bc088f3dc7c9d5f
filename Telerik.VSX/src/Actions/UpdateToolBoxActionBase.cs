/*
 * Turns the chosen main assembly's load information into a toolbox installation. The argument is
 * resolved to an assembly, and its version yields the tab name, the categories template and the
 * target framework. A subclass supplies the assemblies and builds the installer, which Install
 * then runs. The installer's distribution folder is the directory of the main assembly's physical
 * file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EnvDTE;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.Update;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Actions;
using Telerik.WizardFramework;

namespace Telerik.VSX.Actions
{
    /// <summary>
    /// Puts the chosen distribution (its main assembly's MainAssemblyLoadInformation) in the
    /// toolbox, under a tab named after its version. The format strings get the version's major,
    /// minor and build numbers and its target framework number (the revision); the categories'
    /// string keeps "{0}" first, for each control's own category.
    /// </summary>
    public abstract class UpdateToolBoxActionBase : ActionBase
    {
        protected abstract string VersionBasedTabNameFormatString { get; }

        protected abstract string VersionBasedCategoriesFormatString { get; }

        public override void Execute(WizardContext wizardContext, IPropertyDataDictionary arguments)
        {
            // The same argument key that UpdateReferencesAction reads, so one argument carries the
            // chosen distribution to both actions.
            string loadInformation = this.GetPropertyValue<string>(UpdateReferencesAction.MainAssemblyLoadInformationKey, arguments);
            AssemblyWrap mainAssembly = AssemblyWrapFactory.Instance.GetAssembly(loadInformation);
            Version version = mainAssembly.AssemblyName.Version;
            ToolboxInstaller installer = this.CreateToolboxInstaller(wizardContext.DTE, this.FormatVersionBasedTabName(version), this.FormatCategoriesTemplate(version),
                this.GetTargetFramework(version), this.GetToolboxAssemblies(mainAssembly, wizardContext), wizardContext.ServiceProvider, Path.GetDirectoryName(mainAssembly.PhysicalPath));
            installer.Install();
        }

        protected virtual string FormatVersionBasedTabName(Version version)
        {
            // For example, the format "Tab {0}.{1}.{2}" with version 2012.1.215.40 gives "Tab
            // 2012.1.215"; the revision is passed as {3}.
            return string.Format(this.VersionBasedTabNameFormatString, version.Major, version.Minor, version.Build, version.Revision);
        }

        protected virtual string FormatCategoriesTemplate(Version version)
        {
            // The literal "{0}" is passed as argument zero, so the result still holds a {0}
            // placeholder for each control's category: "{0} {1}.{2}" with version 2012.1.215.40
            // gives "{0} 2012.1".
            return string.Format(this.VersionBasedCategoriesFormatString, "{0}", version.Major, version.Minor, version.Build, version.Revision);
        }

        protected virtual TargetFramework GetTargetFramework(Version version)
        {
            // The revision is cast straight to the enum, which ProjectTemplateWizard numbers as
            // major times ten plus minor, so revision 40 matches framework version 4.0.
            return (TargetFramework)version.Revision;
        }

        protected abstract IList<AssemblyWrap> GetToolboxAssemblies(AssemblyWrap mainAssembly, WizardContext wizardContext);

        protected abstract ToolboxInstaller CreateToolboxInstaller(DTE dte, string tabName, string categoriesFormatString, TargetFramework targetFramework,
            IList<AssemblyWrap> assemblies, IServiceProvider serviceProvider, string distributionFolder);

        /// <summary>
        /// The distribution's assemblies beside the main one that hold controls (design-time
        /// assemblies excepted), the main one first.
        /// </summary>
        protected IList<AssemblyWrap> GetFilteredDistributionToolboxAssemblies(AssemblyWrap mainAssembly, WizardContext wizardContext)
        {
            var assemblies = new List<AssemblyWrap> { mainAssembly };
            foreach (string file in Directory.GetFiles(Path.GetDirectoryName(mainAssembly.PhysicalPath), "*.dll"))
            {
                // The main assembly is skipped by a case-insensitive full-path comparison because
                // it is already first in the list; any other file is kept only when the categories
                // lister finds at least one toolbox category in it.
                if (!file.EndsWith(".Design.dll", StringComparison.OrdinalIgnoreCase)
                    && !string.Equals(Path.GetFullPath(file), Path.GetFullPath(mainAssembly.PhysicalPath), StringComparison.OrdinalIgnoreCase)
                    && new ToolboxCategoriesLister().ListItemCategories(file, true).Count > 0)
                {
                    assemblies.Add(AssemblyWrapFactory.Instance.GetAssembly(file));
                }
            }
            return assemblies;
        }
    }
}
