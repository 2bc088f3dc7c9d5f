/*
 * Manages assembly references for web projects and copies related files into them. Create chooses
 * the subclass by project kind and returns null for any kind other than WebApplication or WebSite.
 * Both constructors set SccOperator through the overridable GetSccOperator and then wrap it with
 * FileOperator in the ProjectFileOperator used by CopyFile. For .NET 2.0 projects, AddReferences
 * adds the ASP.NET AJAX 1.0 assembly on top of the base references. The web application subclass
 * copies path-based assemblies and their XML documentation into the bin folder as each reference
 * is created.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using EnvDTE;
using Telerik.VSX;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.ProjectConfiguration;
using Telerik.VSX.ProjectConfigurators;
using Telerik.VSX.WizardEngine;
using Telerik.Web.UI.VSX.Helpers;
using Telerik.VSX.ConfigurationRelated;

namespace Telerik.Web.UI.VSX.ProjectConfigurators
{
    internal class WebProjectReferenceManager : ApplicationReferenceManager
    {
        const string AssemblyReferenceLogTitle = "Assembly Reference";

        ProjectFileOperator projectFileOperator;

        protected WebProjectReferenceManager(WizardContext wizardContext, IEnumerable<string> loadInformations, Func<ReferenceInfo, bool> relatedAssemblyChecker)
            : base(wizardContext, loadInformations, relatedAssemblyChecker)
        {
            // GetSccOperator is virtual and runs inside this constructor, so an override executes
            // before the derived constructor body and must not rely on state that body sets.
            // SccOperator has to be assigned before ProjectFileOperator receives it.
            this.SccOperator = GetSccOperator(wizardContext);
            projectFileOperator = new Helpers.ProjectFileOperator(this.FileOperator, this.SccOperator);
        }

        protected WebProjectReferenceManager(WizardContext wizardContext, IProjectWrap project, IEnumerable<string> loadInformations, Func<ReferenceInfo, bool> relatedAssemblyChecker)
            : base(wizardContext, project, loadInformations, relatedAssemblyChecker)
        {
            this.SccOperator = GetSccOperator(wizardContext);
            projectFileOperator = new Helpers.ProjectFileOperator(this.FileOperator, this.SccOperator);
        }

        public static WebProjectReferenceManager Create(WizardContext wizardContext, IProjectWrap project, IEnumerable<string> loadInformations, Func<ReferenceInfo, bool> relatedAssemblyChecker)
        {
            if (project.ProjectKind == WebProjectKind.WebApplication)
            {
                return new WebApplicationReferenceManager(wizardContext, project, loadInformations, relatedAssemblyChecker);
            }
            else if (project.ProjectKind == WebProjectKind.WebSite)
            {
                return new WebSiteReferenceManager(wizardContext, project, loadInformations, relatedAssemblyChecker);
            }

            return null;
        }

        public override void AddReferences()
        {
            base.AddReferences();

            // Only .NET 2.0 projects get this extra reference, resolved by strong name. Success is
            // logged with its LoadInformation as soon as AddAssemblyReference returns.
            if (this.ProjectWrap.TargetFramework == TargetFramework.Net20)
            {
                AssemblyWrap aspNetAJAXAssembly = AssemblyWrapFactory.Instance.GetAssembly(GlobalConstants.AspNetAjax10FullName);
                base.AddAssemblyReference(aspNetAJAXAssembly);
                base.WizardContext.LogService.Success(this.ProjectWrap.ProjectName, AssemblyReferenceLogTitle, aspNetAJAXAssembly.LoadInformation);
            }
        }
        
        public override void RemoveReferences()
        {
            base.RemoveReferences();
            // The shared AssemblyWrapFactory is invalidated only after the base removal has
            // completed.
            AssemblyWrapFactory.Instance.Invalidate();
        }

        public string CopyFile(string sourceFilePath, string targetFolder)
        {
            return projectFileOperator.CopyFile(sourceFilePath, targetFolder);
        }

        /// <summary>
        /// The two-argument overload leaves the overwrite choice to ProjectFileOperator; this one
        /// passes the flag explicitly.
        /// </summary>
        public string CopyFile(string sourceFilePath, string targetFolder, bool overwrite)
        {
            return projectFileOperator.CopyFile(sourceFilePath, targetFolder, overwrite);
        }

        protected virtual IProjectItemSccOperator GetSccOperator(WizardContext wizardContext)
        {
            IProjectItemSccOperator result = new ProjectItemSccOperator(wizardContext.DTE.SourceControl);
            return result;
        }
    }

    internal class WebApplicationReferenceManager : WebProjectReferenceManager
    {
        const string AssemblyExtensionRegEx = @"\.dll$";

        const string AssemblyDocumentationFileExtension = ".xml";

        public WebApplicationReferenceManager(WizardContext wizardContext, IEnumerable<string> loadInformations, Func<ReferenceInfo, bool> relatedAssemblyChecker)
            : base(wizardContext, loadInformations, relatedAssemblyChecker)
        {
        }

        public WebApplicationReferenceManager(WizardContext wizardContext, IProjectWrap project, IEnumerable<string> loadInformations, Func<ReferenceInfo, bool> relatedAssemblyChecker)
            : base(wizardContext, project, loadInformations, relatedAssemblyChecker)
        {
        }

        /// <summary>
        /// Runs for each newly created reference but acts only on path-based assemblies. When
        /// DTE.Version is "8.0" or "9.0", the assembly itself is copied into the bin folder with
        /// overwrite; on other versions it is not copied here. The documentation file is copied for
        /// path-based references on every version, through the overload without an overwrite flag.
        /// </summary>
        protected override void OnNewReferenceCreated(ProjectAssemblyReferenceBase newReference, AssemblyWrap assemblyReference)
        {
            base.OnNewReferenceCreated(newReference, assemblyReference);

            if (assemblyReference.Type == AssemblyWrapType.Path)
            {
                if (WizardContext.DTE.Version == "8.0" || WizardContext.DTE.Version == "9.0") //VS2005 or VS2008
                {
                    //VS 2005/2008 does not handle auto-copy artifacts from outside the project - therefore always copy the assembly
                    CopyFile(assemblyReference.LoadInformation, this.ProjectWrap.ProjectBinFolderPath, true);
                }
            }

            if (assemblyReference.Type == AssemblyWrapType.Path)
            {
                // The anchored pattern swaps only a trailing .dll, so C:\lib\Foo.dll becomes
                // C:\lib\Foo.xml, which is then copied into the project's bin folder.
                string xmlDocumentationFileName = Regex.Replace(assemblyReference.LoadInformation, AssemblyExtensionRegEx, AssemblyDocumentationFileExtension);
                CopyFile(xmlDocumentationFileName, this.ProjectWrap.ProjectBinFolderPath);
            }
        }
    }
}
