using System;
using System.Collections.Generic;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.ProjectConfiguration;
using Telerik.VSX.WizardEngine;

namespace Telerik.VSX.ProjectConfigurators
{
    /// <summary>
    /// Brings a project's assembly references in line with a list of assemblies: removes the
    /// references the checker calls related, then adds each listed assembly the project does not
    /// already reference in the same build. Each reference added is logged to the wizard's log.
    /// It needs the wizard context, so it lives here rather than in the core.
    /// </summary>
    public class ApplicationReferenceManager
    {
        const string AssemblyReferenceLogTitle = "Assembly Reference";
        const string RemovedAssemblyReferenceLogTitle = "Assembly Reference Removed";
        const string MissingAssemblyMessage = "The assembly could not be found: {0}";

        readonly WizardContext wizardContext;
        readonly IProjectWrap projectWrap;
        readonly IEnumerable<string> loadInformations;
        readonly Func<ReferenceInfo, bool> relatedAssemblyChecker;
        IFileOperator fileOperator;

        /// <summary>
        /// Works on the wizard context's project.
        /// </summary>
        public ApplicationReferenceManager(WizardContext wizardContext, IEnumerable<string> loadInformations, Func<ReferenceInfo, bool> relatedAssemblyChecker)
            : this(wizardContext, wizardContext.Project, loadInformations, relatedAssemblyChecker)
        {
        }

        /// <param name="loadInformations">File paths or display names of the assemblies to reference.</param>
        /// <param name="relatedAssemblyChecker">Tells which existing references to remove; null removes none.</param>
        public ApplicationReferenceManager(WizardContext wizardContext, IProjectWrap project, IEnumerable<string> loadInformations, Func<ReferenceInfo, bool> relatedAssemblyChecker)
        {
            this.wizardContext = wizardContext;
            this.projectWrap = project;
            this.loadInformations = loadInformations ?? new string[0];
            this.relatedAssemblyChecker = relatedAssemblyChecker;
        }

        /// <summary>
        /// Used by subclasses that copy files into the project; null unless set.
        /// </summary>
        public IProjectItemSccOperator SccOperator { get; set; }

        protected WizardContext WizardContext
        {
            get { return this.wizardContext; }
        }

        protected IProjectWrap ProjectWrap
        {
            get { return this.projectWrap; }
        }

        protected virtual IFileOperator FileOperator
        {
            get
            {
                if (this.fileOperator == null)
                {
                    this.fileOperator = new FileOperator();
                }

                return this.fileOperator;
            }
        }

        public virtual void UpdateReferences()
        {
            this.RemoveReferences();
            this.AddReferences();
        }

        public virtual void RemoveReferences()
        {
            var references = this.ProjectWrap.GetAssemblyReferences();
            if (references == null || this.relatedAssemblyChecker == null)
            {
                return;
            }

            foreach (var reference in references)
            {
                var referenceInfo = new ReferenceInfo(reference);
                if (this.relatedAssemblyChecker(referenceInfo))
                {
                    reference.Remove();
                    this.WizardContext.LogService.Success(this.ProjectWrap.ProjectName, RemovedAssemblyReferenceLogTitle, referenceInfo.LoadInformation);
                }
            }

            this.ProjectWrap.ResetReferenceDependencies();
        }

        public virtual void AddReferences()
        {
            foreach (string loadInformation in this.loadInformations)
            {
                this.AddAssemblyReference(AssemblyWrapFactory.Instance.GetAssembly(loadInformation));
            }

            this.ProjectWrap.ResetReferenceDependencies();
        }

        /// <summary>
        /// Adds the assembly unless a reference of that name already points to the same build.
        /// An assembly that cannot be read is logged as an error and skipped.
        /// </summary>
        protected void AddAssemblyReference(AssemblyWrap assemblyReference)
        {
            var assemblyName = assemblyReference.AssemblyName;
            if (assemblyName == null)
            {
                this.WizardContext.LogService.Error(this.ProjectWrap.ProjectName, AssemblyReferenceLogTitle, string.Format(MissingAssemblyMessage, assemblyReference.LoadInformation));
                return;
            }

            var existingReference = this.ProjectWrap.GetAssemblyReference(assemblyName.Name);
            if (existingReference != null && existingReference.Equals(assemblyReference))
            {
                return;
            }

            var newReference = this.ProjectWrap.CreateAssemblyReference();
            this.OnNewReferenceCreated(newReference, assemblyReference);
            newReference.AddToProject(assemblyReference);
            this.OnReferenceAdded(newReference, assemblyReference);
        }

        /// <summary>
        /// Runs before the new reference is added to the project.
        /// </summary>
        protected virtual void OnNewReferenceCreated(ProjectAssemblyReferenceBase newReference, AssemblyWrap assemblyReference)
        {
        }

        /// <summary>
        /// Runs once the reference is in the project; logs it.
        /// </summary>
        protected virtual void OnReferenceAdded(ProjectAssemblyReferenceBase newReference, AssemblyWrap assemblyReference)
        {
            this.WizardContext.LogService.Success(this.ProjectWrap.ProjectName, AssemblyReferenceLogTitle, assemblyReference.LoadInformation);
        }
    }
}
