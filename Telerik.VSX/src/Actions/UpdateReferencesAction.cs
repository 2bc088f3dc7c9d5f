using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.ProjectConfiguration;
using Telerik.VSX.ProjectConfigurators;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Actions;
using Telerik.WizardFramework;

namespace Telerik.VSX.Actions
{
    /// <summary>
    /// Moves the wizard's project to the chosen distribution: the product's references (named by
    /// the mask and signed with the product's key) are removed, and the chosen main assembly is
    /// added with, beside it, each product assembly the project referenced before, and those the
    /// user picked.
    /// </summary>
    public abstract class UpdateReferencesAction : ActionBase
    {
        public const string MainAssemblyLoadInformationKey = "MainAssemblyLoadInformation";

        /// <summary>
        /// Optional: more assemblies of the distribution the user picked.
        /// </summary>
        public const string SelectedAssemblyReferencesKey = "SelectedAssemblyReferences";

        protected abstract string ReferenceNameMask { get; }

        protected abstract string ProductPublicKeyToken { get; }

        protected abstract string MainAssemblyShortName { get; }

        protected WizardContext WizardContext { get; private set; }

        public override void Execute(WizardContext wizardContext, IPropertyDataDictionary arguments)
        {
            this.WizardContext = wizardContext;
            var projectWrap = (IProjectWrapUIComponents)wizardContext.Project;
            string mainAssemblyLoadInformation = this.GetPropertyValue<string>(MainAssemblyLoadInformationKey, arguments);
            IList<string> keys = this.GetAssemblyReferenceKeys(projectWrap, mainAssemblyLoadInformation);
            IEnumerable<string> selected = this.GetPropertyValue<IEnumerable<string>>(SelectedAssemblyReferencesKey, arguments);
            foreach (string loadInformation in selected ?? new string[0])
            {
                if (!keys.Contains(loadInformation))
                {
                    keys.Add(loadInformation);
                }
            }
            this.CreateReferenceManager(projectWrap, keys).UpdateReferences();
        }

        /// <summary>
        /// Whether the references the project file holds are read and replaced.
        /// </summary>
        protected virtual bool GetShouldHandleInProjectReferences(IProjectWrap projectWrap)
        {
            return true;
        }

        protected virtual ApplicationReferenceManager CreateReferenceManager(IProjectWrapUIComponents projectWrap, IList<string> assemblyReferenceKeys)
        {
            return new ApplicationReferenceManager(this.WizardContext, projectWrap, assemblyReferenceKeys, this.CheckShouldRemoveReference);
        }

        protected virtual bool CheckShouldRemoveReference(ReferenceInfo reference)
        {
            return reference.Name != null
                && reference.Name.StartsWith(this.ReferenceNameMask, StringComparison.OrdinalIgnoreCase)
                && string.Equals(reference.PublicKeyToken, this.ProductPublicKeyToken, StringComparison.OrdinalIgnoreCase);
        }

        protected virtual IList<string> GetAssemblyReferenceKeys(IProjectWrapUIComponents projectWrap, string mainAssemblyLoadInformation)
        {
            var keys = new List<string> { mainAssemblyLoadInformation };
            if (!this.GetShouldHandleInProjectReferences(projectWrap))
            {
                return keys;
            }
            foreach (ProjectAssemblyReferenceBase reference in projectWrap.GetAssemblyReferences())
            {
                string name = reference.Name;
                if (name.StartsWith(this.ReferenceNameMask, StringComparison.OrdinalIgnoreCase)
                    && !name.Equals(this.MainAssemblyShortName, StringComparison.OrdinalIgnoreCase))
                {
                    string sibling = GetSiblingLoadInformation(mainAssemblyLoadInformation, name);
                    if (sibling != null)
                    {
                        keys.Add(sibling);
                    }
                }
            }
            return keys;
        }

        /// <summary>
        /// The assembly of the given name from the main assembly's distribution: the file beside
        /// it, or, for an assembly in the GAC, the same identity under the other name. Null when
        /// the distribution has no such file.
        /// </summary>
        protected static string GetSiblingLoadInformation(string mainAssemblyLoadInformation, string assemblyName)
        {
            if (Internal.AssemblyWrap.IsPath(mainAssemblyLoadInformation))
            {
                string path = Path.Combine(Path.GetDirectoryName(mainAssemblyLoadInformation), assemblyName + ".dll");
                return File.Exists(path) ? path : null;
            }
            var name = new AssemblyName(mainAssemblyLoadInformation) { Name = assemblyName };
            return name.FullName;
        }
    }

    /// <summary>
    /// Used when upgrading: each product assembly of the chosen distribution's folder is added
    /// when the project should have it (by default: it references an assembly of that name now).
    /// </summary>
    public abstract class AdvancedUpdateReferencesAction : UpdateReferencesAction
    {
        protected override IList<string> GetAssemblyReferenceKeys(IProjectWrapUIComponents projectWrap, string mainAssemblyLoadInformation)
        {
            if (!Internal.AssemblyWrap.IsPath(mainAssemblyLoadInformation) || !this.GetShouldHandleInProjectReferences(projectWrap))
            {
                return base.GetAssemblyReferenceKeys(projectWrap, mainAssemblyLoadInformation);
            }
            var keys = new List<string> { mainAssemblyLoadInformation };
            foreach (string file in Directory.GetFiles(Path.GetDirectoryName(mainAssemblyLoadInformation), this.ReferenceNameMask + "*.dll"))
            {
                AssemblyName assemblyName = AssemblyName.GetAssemblyName(file);
                if (!assemblyName.Name.Equals(this.MainAssemblyShortName, StringComparison.OrdinalIgnoreCase)
                    && this.CheckShouldAddReference(projectWrap, assemblyName))
                {
                    keys.Add(file);
                }
            }
            return keys;
        }

        protected virtual bool CheckShouldAddReference(IProjectWrapUIComponents projectWrap, AssemblyName assemblyName)
        {
            return projectWrap.GetAssemblyReference(assemblyName.Name) != null;
        }
    }

    /// <summary>
    /// Runs one action for each project the user picked (the SelectedProjects argument), with the
    /// wizard's context moved to that project, then back.
    /// </summary>
    public abstract class MultiProjectActionBase<TAction> : ActionBase where TAction : ActionBase, new()
    {
        public const string SelectedProjectsKey = "SelectedProjects";

        public override void Execute(WizardContext wizardContext, IPropertyDataDictionary arguments)
        {
            var projects = this.GetPropertyValue<IEnumerable<IProjectWrap>>(SelectedProjectsKey, arguments);
            if (projects == null)
            {
                return;
            }
            IProjectWrap original = wizardContext.Project;
            try
            {
                foreach (IProjectWrap project in projects)
                {
                    wizardContext.Reinitialize(project);
                    new TAction().Execute(wizardContext, arguments);
                }
            }
            finally
            {
                wizardContext.Reinitialize(original);
            }
        }
    }
}
