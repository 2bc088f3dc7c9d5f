/*
 * Adapts one reference of a Visual Studio language project, reached through the VSLangProj
 * automation interfaces, to ProjectAssemblyReferenceBase. Name, version and key token pass
 * straight through. LoadInformation is computed once: a file path for copy-local references and
 * the assembly's display name otherwise. Adding goes through the project's References collection,
 * and removing also deletes the file when it lies in the project's Bin folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VSLangProj;
using VSLangProj80;
using System.Reflection;
using EnvDTE;
using System.IO;
using Telerik.VSX.Internal;

namespace Telerik.VSX.Internal.ProjectManagement
{
    class ApplicationProjectAssemblyReference : ProjectAssemblyReferenceBase
    {
        const string BinFolderName = "Bin";
        string loadInformation;

        private bool loadInformationInitialized;

        public ApplicationProjectAssemblyReference(EnvDTE.Project project, Reference reference)
            : base(project, reference)
        {
        }

        /// <summary>
        /// Null when the DTE project's automation object is not a VSProject.
        /// </summary>
        private VSProject Project
        {
            get
            {
                return base.Project.Object as VSProject;
            }
        }

        public override string Version
        {
            get { return this.Reference.Version; }
        }

        public override string LoadInformation
        {
            get
            {
                EnsureLoadInformation();
                return this.loadInformation;
            }
        }

        public override string PublicKeyToken
        {
            get { return this.Reference.PublicKeyToken; }
        }

        public override string Name
        {
            get { return this.Reference.Name; }
        }

        private Reference Reference
        {
            get
            {
                return (Reference)base.Reference;
            }
        }

        /// <summary>
        /// Reads and writes through the extended Reference3 interface of the same COM object.
        /// </summary>
        public virtual bool SpecificVersion 
        { 
            get
            {
                return (this.Reference as Reference3).SpecificVersion;
            }
            set
            {
                (this.Reference as Reference3).SpecificVersion = value;
            }
        }

        public static ApplicationProjectAssemblyReference Retrieve(EnvDTE.Project project, string assemblyName)
        {
            if (!(project.Object is VSProject))
            {
                return null;
            }
            VSProject vsProject = (VSProject)project.Object;

            Reference reference = null;
            // A failed lookup, for example a name the project does not reference, is swallowed, so
            // the method returns null.
            try
            {
                reference = vsProject.References.Item(assemblyName);

            }
            catch
            {
            }

            if (reference != null)
            {
                return new ApplicationProjectAssemblyReference(project, reference);
            }

            return null;
        }

        /// <summary>
        /// The returned Reference becomes the held reference in AddToProject.
        /// </summary>
        protected override object AddReference(AssemblyWrap assemblyReference)
        {
            return this.Project.References.Add(assemblyReference.LoadInformation);
        }

        protected override void RemoveReference()
        {
            // A wrapper created without a reference, or one already removed, does nothing.
            if (this.Reference == null)
            {
                return;
            }

            string referencePath = this.Reference.Path;
            string referenceFolder = string.Empty;
            if (!string.IsNullOrEmpty(referencePath))
            {
                referenceFolder = Path.GetDirectoryName(referencePath);
            }
            var projectFullPath = this.Project.Project.Properties.Item("FullPath").Value.ToString();
            var projectFolder = Path.GetDirectoryName(projectFullPath);
            // Example: FullPath "C:\Site\" gives folder "C:\Site" and Bin folder "C:\Site\Bin". A
            // reference in "C:\Site\Bin" or "C:\Site\Bin\Sub" is deleted, but one in
            // "C:\Site\BinOld" is kept because the next character after the Bin folder is not a
            // separator.
            var projectBinFolder = Path.Combine(projectFolder, BinFolderName);

            // Afterwards the file is deleted only when its folder is the Bin folder or lies under it,
            // compared case-sensitively. A reference without a path leaves the folder empty and
            // deletes nothing.
            this.Reference.Remove();

            // remove the assembly from the bin folder
            if (referenceFolder.IndexOf(projectBinFolder) == 0 &&
                (referenceFolder.Length == projectBinFolder.Length ||
                 referenceFolder[projectBinFolder.Length] == Path.DirectorySeparatorChar))
            {
                File.Delete(referencePath);
            }
        }

        private void EnsureLoadInformation()
        {
            if (this.loadInformationInitialized)
            {
                return;
            }
            // The flag is set before the work, so the value is computed at most once per wrapper.
            this.loadInformationInitialized = true;


            if (Reference.CopyLocal)
            {
                loadInformation = Reference.Path;
            }
            else
            {
                try
                {
                    loadInformation = AssemblyName.GetAssemblyName(Reference.Path).FullName;
                }
                catch (Exception)
                {
                    // If the file cannot be read as an assembly, the path is used instead.
                    loadInformation = Reference.Path;
                }
            }
        }
    }
}
