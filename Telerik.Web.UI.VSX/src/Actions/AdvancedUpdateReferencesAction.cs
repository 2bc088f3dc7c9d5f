/*
 * Customizes the shared reference-update action for Telerik.Web.UI. It supplies the product's
 * reference name mask, public key token and main assembly name. It limits in-project reference
 * handling to web application projects. It also forces a reference to the skins assembly to be
 * added when a project crosses the TelerikWebUISkinsDllShiftReleaseVersion boundary.
 */
using System;
using System.Reflection;

using Telerik.WizardFramework;
using Telerik.VSX.WizardFramework;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.CommandStateResolving;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.Web.UI.VSX.ProjectConfigurators;
using Telerik.Web.UI.VSX.Helpers;
 
namespace Telerik.Web.UI.VSX.Actions
{
	class AdvancedUpdateReferencesAction : Telerik.VSX.Actions.AdvancedUpdateReferencesAction 
	{
        /// <summary>
        /// Boundary for CheckShouldAddReference. Only major and minor are set, so
        /// Version(2011,3,1115) compares greater than it and Version(2011,1,519) compares less.
        /// </summary>
        private static readonly Version TelerikWebUISkinsDllShiftReleaseVersion = new Version(2011, 3);

        protected override string ReferenceNameMask
        {
            get { return "Telerik.Web"; }
        }

        protected override string ProductPublicKeyToken
        {
            get { return "121fae78165ba3d4"; }
        }

        protected override string MainAssemblyShortName
        {
            get { return "Telerik.Web.UI"; }
        }

        protected override bool GetShouldHandleInProjectReferences(IProjectWrap projectWrap)
        {
            // Web site and undetermined projects return false here without consulting the base
            // rule.
            if (projectWrap.ProjectKind != WebProjectKind.WebApplication)
            {
                return false;
            }

            return base.GetShouldHandleInProjectReferences(projectWrap);
        }

        protected override bool CheckShouldAddReference(IProjectWrapUIComponents projectWrap, AssemblyName assemblyName)
        {
            if (assemblyName.Name.Equals("Telerik.Web.UI.SKins", StringComparison.InvariantCultureIgnoreCase))
            {
                // check if previous version has existing reference too (e.g. 2011.1.xxx)

                ProjectAssemblyReferenceBase referenceBase = projectWrap.GetAssemblyReference("Telerik.Web.UI");
                // Example: the project references Telerik.Web.UI 2011.1.519 and the incoming skins
                // assembly is 2011.3.1115. Both tests pass, so the reference is added whatever the
                // base rule says. If either version is on the other side of the boundary, the base
                // rule decides.
                if (referenceBase != null && new Version(referenceBase.Version) < TelerikWebUISkinsDllShiftReleaseVersion &&
                    assemblyName.Version >= TelerikWebUISkinsDllShiftReleaseVersion)
                {
                    return true;
                }
            }

            return base.CheckShouldAddReference(projectWrap, assemblyName);
        }
    }
}
