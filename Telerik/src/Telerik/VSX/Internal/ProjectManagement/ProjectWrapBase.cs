/*
 * Implements IProjectWrap over an EnvDTE project, reading paths, language and target framework
 * from automation properties and caching most of them on first read. Project type GUIDs come from
 * the shell's IVsSolution service, fetched through the COM IServiceProvider exposed by the DTE
 * object. Assembly references are wrapped as ApplicationProjectAssemblyReference objects, and
 * CreateNewProjectAssemblyReference and ResetReferenceDependencies are the points that subclasses
 * override. ProjectAssemblyReferenceBase, declared alongside, holds a project and its COM
 * reference object and leaves adding and removing to subclasses.
 */
using System;
using System.Collections.Generic;
using EnvDTE;
using VSLangProj;
using Microsoft.VisualStudio.Shell.Interop;
using System.Runtime.InteropServices;
using System.IO;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;
using System.Windows.Forms;
using Telerik.VSX.Internal.Helpers;

namespace Telerik.VSX.Internal.ProjectManagement
{
    /// <summary>
    /// Subclasses must decide IsSupportedProject; every other member has a working default.
    /// </summary>
    abstract class ProjectWrapBase : IProjectWrap
    {
        const string BinFolderName = "Bin";

        EnvDTE.Project dteProject;
        string projectBinFolderPath;
        string projectOutputFolderPath;
        string projectFolderPath;
        string projectLanguageAsString;
        ProjectLanguage projectLanguage;
        bool projectLanguageDetermined;
        bool targetFrameworkDetermined;
        TargetFramework targetFramework;

        #region IProjectWrap Members
        public abstract bool IsSupportedProject { get; }

        public ProjectWrapBase(EnvDTE.Project dteProject)
        {
            this.dteProject = dteProject;
        }

        public virtual string ProjectName
        {
            get { return this.dteProject.Name; }
        }

        public virtual string ProjectFolderPath
        {
            get
            {
                // Read once from the project's "FullPath" property and then reused, so later
                // changes to that property are not seen.
                if (this.projectFolderPath == null)
                {
                    this.projectFolderPath = GetProjectProperty(this.DteProject, "FullPath").ToString();
                }
                return projectFolderPath;
            }
        }
        
        public virtual string ProjectBinFolderPath
        {
            get
            {
                if (this.projectBinFolderPath == null)
                {
                    // For example, a folder path of "C:\Site\" gives "C:\Site\Bin". This uses the
                    // constant directly, so overriding BinFolder does not change it.
                    this.projectBinFolderPath = System.IO.Path.Combine(this.ProjectFolderPath, BinFolderName);
                }
                return projectBinFolderPath;
            }
        }

        public virtual string ProjectOutputFolderPath
        {
            get
            {
                if (this.projectOutputFolderPath == null)
                {
                    // The active configuration's output path is combined once and cached, so
                    // switching configuration later does not change the result. An absolute
                    // OutputPath replaces the project folder, because Path.Combine returns its
                    // second argument when that argument is rooted.
                    var projectFolder = this.dteProject.Properties.Item("FullPath").Value.ToString();
                    this.projectOutputFolderPath = System.IO.Path.Combine(projectFolder, this.OutputPath);
                }
                return projectOutputFolderPath;
            }
        }

        public virtual EnvDTE.Project DteProject
        {
            get { return this.dteProject; }
        }

        public virtual ProjectKind ProjectKind
        {
            // The base class never classifies a project; overriding classes can.
            get { return ProjectKind.Undetermined; }
        }

        public virtual ProjectLanguage ProjectLanguage
        {
            get
            {
                if (!this.projectLanguageDetermined)
                {
                    this.projectLanguageDetermined = true;
                    // The code model language string must match one of these two GUID strings
                    // exactly, including case. Anything else, or a differently cased string, gives
                    // Unsupported, and the result is cached.
                    if (this.DteProject.CodeModel.Language == "{B5E9BD34-6D3E-4B5D-925E-8A43B79820B4}")
                    {
                        this.projectLanguage = ProjectLanguage.CSharp;
                    }
                    else if (this.DteProject.CodeModel.Language == "{B5E9BD33-6D3E-4B5D-925E-8A43B79820B4}")
                    {
                        this.projectLanguage = ProjectLanguage.VisualBasic;
                    }
                    else
                    {
                        this.projectLanguage = ProjectLanguage.Unsupported;
                    }
                }

                return this.projectLanguage;
            }
        }

        public virtual string ProjectLanguageAsString
        {
            get
            {
                if (string.IsNullOrEmpty(this.projectLanguageAsString))
                {
                    // Unsupported also maps to "CSharp", since only VisualBasic is treated
                    // differently.
                    this.projectLanguageAsString = GetProjectLanguageAsString(this.ProjectLanguage);
                }
                return this.projectLanguageAsString;
            }
        }

        public virtual TargetFramework TargetFramework
        {
            get
            {
                // Computed once. Any framework value that GetTargetFramework does not recognize
                // ends up as Net20.
                if (!this.targetFrameworkDetermined)
                {
                    this.targetFrameworkDetermined = true;
                    this.targetFramework = GetTargetFramework();
                }
                return targetFramework;
            }
        }

        public virtual SelectedProjectItemType SelectedItemType
        {
            get
            {
                // Reads the first entry of the IDE-wide selection, whose DTE collection is
                // 1-based. A selected project node has no ProjectItem and so gives Project. The
                // selection need not belong to this project.
                if (this.DteProject.DTE.SelectedItems.Item(1).ProjectItem != null)
                {
                    return SelectedProjectItemType.Item;
                }
                return SelectedProjectItemType.Project;
            }
        }

        #endregion

        protected virtual prjOutputType ProjectOutputType
        {
            get
            {
                // Read on every access; the raw property value is cast to the enum, whose values
                // are 0, 1 and 2.
                var property = GetProjectProperty(this.DteProject, "OutputType");
                return (prjOutputType)property;
            }
        }

        protected virtual string OutputPath
        {
            // Read from the active configuration on each call, for example "bin\Debug\", and never
            // cached.
            get { return this.dteProject.ConfigurationManager.ActiveConfiguration.Properties.Item("OutputPath").Value.ToString(); }
        }

        protected virtual string BinFolder
        {
            get
            {
                return BinFolderName;
            }
        }

        public static object GetProjectProperty(EnvDTE.Project project, string propertyName)
        {
            // Returns null for a null project, a project without properties, or no property with
            // this exact, case-sensitive name. A property that is found may still have a null
            // value.
            if (project == null)
            {
                return null;
            }

            if (project.Properties == null)
            {
                return null;
            }

            foreach (EnvDTE.Property property in project.Properties)
            {
                if (property.Name == propertyName)
                {
                    return property.Value;
                }
            }

            return null;
        }

        public static string GetProjectLanguageAsString(ProjectLanguage projectLanguage)
        {
            string result = "CSharp";
            if (projectLanguage == ProjectLanguage.VisualBasic)
            {
                result = "VisualBasic";
            }
            return result;
        }

        public virtual ProjectAssemblyReferenceBase GetAssemblyReference(string assemblyShortName)
        {
            // Null when the project is not a VSProject or has no reference by that name.
            var reference = ApplicationProjectAssemblyReference.Retrieve(this.DteProject, assemblyShortName);
            return reference;
        }

        public virtual IList<ProjectAssemblyReferenceBase> GetAssemblyReferences()
        {
            var vsProject = this.DteProject.Object as VSProject;
            // A non-language project gives null, not an empty list, so callers must check for
            // null.
            if (vsProject == null)
            {
                return null;
            }


            List<ProjectAssemblyReferenceBase> projectReferences = new List<ProjectAssemblyReferenceBase>();

            foreach (Reference projectReference in vsProject.References)
            {
                // Each COM reference becomes a wrapper through the overridable factory method, in
                // the collection's order.
                projectReferences.Add(CreateNewProjectAssemblyReference(projectReference));
            }

            return projectReferences;
        }

        protected virtual ProjectAssemblyReferenceBase CreateNewProjectAssemblyReference(Reference reference)
        {
            return new ApplicationProjectAssemblyReference(this.DteProject, reference);
        }

        public virtual ProjectAssemblyReferenceBase CreateAssemblyReference()
        {
            // The wrapper starts with no reference. AddToProject fills it in, and a Remove before
            // that does nothing.
            return new ApplicationProjectAssemblyReference(this.DteProject, null);
        }

        public virtual string GetProjectGlobalProperty(string propertyName)
        {
            // A missing variable gives null; an existing one is cast to string, so it must hold a
            // string.
            if (!this.DteProject.Globals.get_VariableExists(propertyName))
            {
                return null;
            }

            return (string)this.DteProject.Globals[propertyName];
        }

        public virtual string[] GetProjectTypeGuids()
        {
            string projectGuid = string.Empty;
            int result = 0;

            char[] projectSeparators = { ';' };

            IVsSolution solution = null;
            IVsHierarchy hierarchy = null;
            IVsAggregatableProject aggregatableProject = null;

            // Any failure on this path leaves projectGuid empty, so the method then returns an
            // empty array.
            solution = (IVsSolution)GetService(this.DteProject.DTE, typeof(IVsSolution));

            if (solution != null)
            {
                result = solution.GetProjectOfUniqueName(this.DteProject.UniqueName, out hierarchy);

                // 0 is S_OK, and only then is the hierarchy usable.
                if (result == 0)
                {
                    try
                    {
                        // A hierarchy that does not implement IVsAggregatableProject throws here.
                        // The exception is swallowed and the empty string kept.
                        aggregatableProject = (IVsAggregatableProject)hierarchy;
                        aggregatableProject.GetAggregateProjectTypeGuids(out projectGuid);
                    }
                    catch
                    {
                    }
                }
            }

            // The aggregate list is separated by semicolons; for example "{A};{B};" gives ["{A}",
            // "{B}"], because empty entries are dropped.
            return projectGuid.Split(projectSeparators, StringSplitOptions.RemoveEmptyEntries);
        }

        public bool CheckIsProjectOfType(string typeGuid)
        {
            string[] guids = this.GetProjectTypeGuids();
            // Compared ignoring case, so a GUID in any letter case matches.
            return Array.Exists(guids, s => string.Equals(s, typeGuid, StringComparison.InvariantCultureIgnoreCase));
        }
        #region IProjectWrap Members


        void IProjectWrap.ResetReferenceDependencies()
        {
            // The explicit implementation forwards to the protected virtual method. Subclasses
            // override that one method, and calls made through the interface reach it; the base
            // version does nothing.
            ResetReferenceDependencies();
        }

        protected virtual void ResetReferenceDependencies()
        {

        }

        #endregion

        TargetFramework GetTargetFramework()
        {
            uint framework = 0;
            object property;
            // A missing property leaves 0. A value that is not a boxed uint throws on the cast,
            // and the exception is swallowed, which also leaves 0.
            try
            {
                property = GetProjectProperty(this.DteProject, "TargetFramework");
                if (property != null)
                {
                    framework = (uint)property;
                }
            }
            catch
            {
            }

            // Example: 0x00040005 gives Net45. Zero, a missing property, or an unlisted value such
            // as 0x00040006 falls back to Net20, never to Unsupported.
            switch (framework)
            {
                case 0x00020000:
                    return TargetFramework.Net20;
                case 0x00030000:
                    return TargetFramework.Net30;
                case 0x00030005:
                    return TargetFramework.Net35;
                case 0x00040000:
                    return TargetFramework.Net40;
                case 0x00040005:
                    return TargetFramework.Net45;
                default:
                    return TargetFramework.Net20;
            }
        }

        object GetService(object serviceProviderObject, Type type)
        {
            object service = null;
            Microsoft.VisualStudio.OLE.Interop.IServiceProvider serviceProvider = null;
            IntPtr serviceIntPtr;
            int hr = 0;

            Guid serviceGuid = type.GUID;
            // The service GUID doubles as the requested interface ID, so the interface asked for
            // is the service type itself.
            Guid iidGuid = serviceGuid;

            serviceProvider =
                (Microsoft.VisualStudio.OLE.Interop.IServiceProvider)serviceProviderObject;
            hr = serviceProvider.QueryService(ref serviceGuid,
                                              ref iidGuid,
                                              out serviceIntPtr);

            // hr 0 means success, and a null pointer is treated as no service.
            if (hr == 0 && !serviceIntPtr.Equals(IntPtr.Zero))
            {
                service = Marshal.GetObjectForIUnknown(serviceIntPtr);
                // GetObjectForIUnknown takes its own reference for the runtime wrapper, so the
                // reference returned by QueryService is released here to keep the count balanced.
                Marshal.Release(serviceIntPtr);
            }

            return service;
        }
    }


    /// <summary>
    /// Holds a DTE project and its untyped COM reference object. Subclasses supply the name,
    /// version and load information, and they perform the actual add and remove.
    /// </summary>
    public abstract class ProjectAssemblyReferenceBase
    {
        private object reference;
        private EnvDTE.Project project;

        protected abstract void RemoveReference();
        protected abstract object AddReference(AssemblyWrap assemblyReference);

        public ProjectAssemblyReferenceBase(EnvDTE.Project project, object reference)
        {
            this.project = project;
            this.reference = reference;
        }

        protected EnvDTE.Project Project
        {
            get { return this.project; }
        }

        protected object Reference
        {
            get { return this.reference; }
        }

        public abstract string Version { get; }

        public abstract string LoadInformation { get; }

        public abstract string PublicKeyToken { get; }

        public abstract string Name { get; }

        public virtual AssemblyWrap GetAssemblyReference()
        {
            // Goes through the shared factory, so references with the same load string share one
            // AssemblyWrap and its cached values.
            var assemblyReference = AssemblyWrapFactory.Instance.GetAssembly(this.LoadInformation);
            return assemblyReference;
        }
        
        public virtual void AddToProject(AssemblyWrap assemblyReference)
        {
            // The held reference is replaced by whatever AddReference returns.
            this.reference = AddReference(assemblyReference);
        }

        public void Remove()
        {
            // The reference is cleared after removal, so in ApplicationProjectAssemblyReference a
            // second Remove returns early.
            this.RemoveReference();
            this.reference = null;
        }

        public virtual bool Equals(AssemblyWrap assemblyReference)
        {
            // An exact, case-sensitive match returns true at once. Otherwise AssemblyWrap.Equals
            // decides; it ignores case, checks validity, type, full name and trial flag, and may
            // load both assemblies.
            if (this.LoadInformation == assemblyReference.LoadInformation)
            {
                return true;
            }

            return this.GetAssemblyReference().Equals(assemblyReference);
        }
    }
}
