/*
 * Specializes the shared reference-update action for the Telerik.Web.UI product by supplying the
 * reference name mask, public key token and main assembly short name the base action works with.
 * It also limits in-project reference handling to web application projects and picks a reference
 * manager by project kind. The chosen manager gets a source-control operator before it is
 * returned.
 */
using System.Collections.Generic;
using Telerik.VSX;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.ProjectConfigurators;
using Telerik.Web.UI.VSX.Helpers;
using Telerik.Web.UI.VSX.ProjectConfigurators;

namespace Telerik.Web.UI.VSX.Actions
{
    internal class UpdateReferencesAction : Telerik.VSX.Actions.UpdateReferencesAction
    {
        protected override string ReferenceNameMask
        {
            get
            {
                return "Telerik.Web";
            }
        }

        protected override string ProductPublicKeyToken
        {
            get
            {
                return "121fae78165ba3d4";
            }
        }

        protected override string MainAssemblyShortName
        {
            get
            {
                return "Telerik.Web.UI";
            }
        }

        protected override bool GetShouldHandleInProjectReferences(IProjectWrap projectWrap)
        {
            // Any kind other than a web application returns false without consulting the base
            // rule, while web applications must still pass the base check.
            if (projectWrap.ProjectKind != WebProjectKind.WebApplication)
            {
                return false;
            }

            return base.GetShouldHandleInProjectReferences(projectWrap);
        }

        protected override ApplicationReferenceManager CreateReferenceManager(IProjectWrapUIComponents projectWrap, IList<string> assemblyReferenceKeys)
        {
            // Web applications and web sites get their own managers, and any other kind falls back
            // to the plain ApplicationReferenceManager; all three share the same removal check.
            var manager = projectWrap.ProjectKind == WebProjectKind.WebApplication ?
                    new WebApplicationReferenceManager(this.WizardContext, projectWrap, assemblyReferenceKeys, this.CheckShouldRemoveReference) :
                projectWrap.ProjectKind == WebProjectKind.WebSite ?
                    new WebSiteReferenceManager(this.WizardContext, projectWrap, assemblyReferenceKeys, this.CheckShouldRemoveReference) :
                    new ApplicationReferenceManager(this.WizardContext, projectWrap, assemblyReferenceKeys, this.CheckShouldRemoveReference);

            manager.SccOperator= new Telerik.VSX.ProjectConfiguration.ProjectItemSccOperator(this.WizardContext.DTE.SourceControl);
            return manager;
        }
    }
}
