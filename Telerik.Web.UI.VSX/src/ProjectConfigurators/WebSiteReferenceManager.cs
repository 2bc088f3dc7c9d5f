/*
 * When an assembly reference is added to a web site project, this code checks whether the site
 * uses a GAC copy instead of the requested file-system assembly. If it does, it shows a dialog and
 * logs a warning; otherwise it logs success. The OnReferenceAdded override forwards to
 * ProcessReferenceAdded, which asks CheckGACMismatchPresent for the outcome.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.ProjectConfiguration;
using Telerik.VSX.WizardEngine;
using VsWebSite;
namespace Telerik.Web.UI.VSX.ProjectConfigurators
{
    internal class WebSiteReferenceManager : WebProjectReferenceManager
    {
        private const string AssemblyReferenceLogTitle = "Assembly Reference";
        private const string WebSiteAssemblyReferenceMessage = "The assembly {0} exists in both the file system and in GAC.\r\nWebSites always use the version in GAC when a duplicate entry found. You could remove the assembly from GAC and reconfigure the WebSite if you need a bin-deployed assembly.";
        public WebSiteReferenceManager(WizardContext wizardContext,
                                       IEnumerable<string> loadInformations,
                                       Func<ReferenceInfo, bool> relatedAssemblyChecker)
            : base(wizardContext, loadInformations, relatedAssemblyChecker)
        {
        }
        public WebSiteReferenceManager(WizardContext wizardContext,
                                       IProjectWrap project,
                                       IEnumerable<string> loadInformations,
                                       Func<ReferenceInfo, bool> relatedAssemblyChecker)
            : base(wizardContext, project, loadInformations, relatedAssemblyChecker)
        {
        }
        /// <summary>
        /// References that are not web site references return early with nothing logged. On a
        /// mismatch, the dialog and the warning use the same message, filled with the load
        /// information.
        /// </summary>
        internal void ProcessReferenceAdded(ProjectAssemblyReferenceBase newReference, AssemblyWrap assemblyReference)
        {
            WebSiteProjectAssemblyReference webSiteReference = newReference as WebSiteProjectAssemblyReference;
            if (webSiteReference == null)
            {
                return;
            }
            if (CheckGACMismatchPresent(webSiteReference, assemblyReference))
            {
                ShowMessage(assemblyReference.LoadInformation);
                WizardContext.LogService.Warning(ProjectWrap.ProjectName, AssemblyReferenceLogTitle, string.Format(WebSiteAssemblyReferenceMessage,assemblyReference.LoadInformation));
            }
            else
            {
                WizardContext.LogService.Success(ProjectWrap.ProjectName, AssemblyReferenceLogTitle,assemblyReference.LoadInformation);
            }
        }
        /// <summary>
        /// Checks run in order. A GAC request never counts as a mismatch. A reference resolved to
        /// the GAC always does. Otherwise, the site's own reference list is scanned for a bin
        /// reference of the same name. For example, a file-system request whose name appears only
        /// as a non-bin reference returns true.
        /// </summary>
        internal bool CheckGACMismatchPresent(WebSiteProjectAssemblyReference webSiteReference, AssemblyWrap assemblyReference)
        {
            if (assemblyReference.Type == AssemblyWrapType.GAC)
            {
                return false;
            }
            if (webSiteReference.Type == AssemblyWrapType.GAC)
            {
                return true;
            }
            VSWebSite vswebsite = ProjectWrap.DteProject.Object as VSWebSite;
            // The first bin match by name ends the scan. With no match the loop falls through to
            // true.
            foreach (AssemblyReference reference in vswebsite.References)
            {
                if (reference.Name == webSiteReference.ReferenceName && reference.ReferenceKind == AssemblyReferenceType.AssemblyReferenceBin)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Virtual, so the modal dialog can be overridden and replaced with another way of
        /// reporting the message.
        /// </summary>
        internal virtual void ShowMessage(string assemblyLoadInformation)
        {
            MessageBox.Show(string.Format(WebSiteAssemblyReferenceMessage, assemblyLoadInformation));
        }
        /// <summary>
        /// Keeps the handling in an internal method that can be called directly, apart from this
        /// override.
        /// </summary>
        protected override void OnReferenceAdded(ProjectAssemblyReferenceBase newReference, AssemblyWrap assemblyReference)
        {
            ProcessReferenceAdded(newReference, assemblyReference);
        }
    }
}
