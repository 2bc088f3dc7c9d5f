/*
 * Wraps a DTE project and adapts shared project handling to web site and web application projects.
 * ProjectKind is decided from the project type GUIDs on every read and then steers the other
 * members. Web sites get a friendly name, the Bin folder as output path, a property-based language
 * lookup and references read from the VsWebSite object model. Web applications fall through to the
 * base class. IsSupportedProject accepts only those two kinds and rejects projects that also carry
 * any of three further type GUIDs.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Telerik.Web.UI.VSX.ProjectConfigurators;
using Telerik.VSX.Internal.ProjectManagement;
using EnvDTE;
using VSLangProj;
using VsWebSite;

namespace Telerik.Web.UI.VSX.Helpers
{
	internal class ProjectWrap : ProjectWrapUIComponentsBase
	{
		bool projectLanguageDetermined;
		ProjectLanguage projectLanguage;

		public ProjectWrap(Project dteProject) : base(dteProject) { }

		public override string ProjectName
		{
			get
			{
				if (this.ProjectKind == WebProjectKind.WebSite)
				{
					return WebSiteFriendlyNameHelper.GetFriendlyName(base.ProjectName);
				}
				else
				{
					return base.ProjectName;
				}
			}
		}

        public override bool IsSupportedProject
        {
            get
            {
                if (this.ProjectKind == WebProjectKind.WebSite || this.ProjectKind == WebProjectKind.WebApplication)
                {
                    if (!this.CheckIsProjectOfType("{603c0e0b-db56-11dc-be95-000d561079b0}")
                        && !this.CheckIsProjectOfType("{F85E285D-A4E0-4152-9332-AB1D724D3325}")
                        && !this.CheckIsProjectOfType("{E53F8FEA-EAE0-44A6-8774-FFD645390401}"))
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public override ProjectKind ProjectKind
        {
            get
            {
                // The web site GUID is tested first, so a project matching both is treated as a
                // web site. A project matching neither is Undetermined: IsSupportedProject rejects
                // it, and ProjectLanguage takes the web site branch for it.
                if (CheckIsProjectOfType("{E24C65DC-7377-472b-9ABA-BC803B73C61A}"))
                {
                    return WebProjectKind.WebSite;
                }
                else if (CheckIsProjectOfType("{349C5851-65DF-11DA-9384-00065B846F21}"))
                {
                    return WebProjectKind.WebApplication;
                }
                else
                {
                    return Telerik.VSX.Internal.ProjectManagement.ProjectKind.Undetermined;
                }
            }
        }

		public override ProjectLanguage ProjectLanguage
		{
			get
			{
                if (!this.projectLanguageDetermined)
                {
                    // Only web applications use the base lookup. Web sites and Undetermined
                    // projects read the CurrentWebsiteLanguage property, where Visual C# maps to
                    // CSharp and Visual Basic to VisualBasic.
                    if (this.ProjectKind == WebProjectKind.WebApplication)
                    {
                        this.projectLanguage = base.ProjectLanguage;
                    }
                    else
                    {
                        string language = (string)GetProjectProperty(this.DteProject, "CurrentWebsiteLanguage");

                        if (language == "Visual C#")
                        {
                            projectLanguage = ProjectLanguage.CSharp;
                        }
                        else if (language == "Visual Basic")
                        {
                            projectLanguage = ProjectLanguage.VisualBasic;
                        }
                        else
                        {
                            // Any other property value, including null, maps to Unsupported.
                            projectLanguage = ProjectLanguage.Unsupported;
                        }
                    }
                }

                return this.projectLanguage;
			}
		}

		public override string TelerikControlsAssemblyName
		{
			get { return "Telerik.Web.UI"; }
		}

		protected override string OutputPath
		{
			get
			{
				if (this.ProjectKind == WebProjectKind.WebSite)
				{
                    // Web sites take BinFolder as their output path instead of the base value.
                    return this.BinFolder;
				}
				else
				{
                    return base.OutputPath;
				}
			}
		}

        public static bool CheckIsSitefinityProject(IProjectWrap project)
        {
            // Goes through the virtual GetAssemblyReference, so a web site is checked against its
            // site references; null means no Telerik.Sitefinity reference.
            ProjectAssemblyReferenceBase reference = project.GetAssemblyReference("Telerik.Sitefinity");

            return reference != null;
        }

        public override ProjectAssemblyReferenceBase GetAssemblyReference(string assemblyShortName)
        {
            if (this.ProjectKind == WebProjectKind.WebSite)
            {
                // Web sites look the reference up in the site's own references through
                // WebSiteProjectAssemblyReference.Retrieve.
                return WebSiteProjectAssemblyReference.Retrieve(this.DteProject, assemblyShortName);
            }

            return base.GetAssemblyReference(assemblyShortName);
        }

		public override IList<ProjectAssemblyReferenceBase> GetAssemblyReferences()
		{
			if (this.ProjectKind != WebProjectKind.WebSite)
			{
				return base.GetAssemblyReferences();
			}

			// When the project object is not a VSWebSite, null is returned rather than an empty
			// list, so callers must handle null.
			VsWebSite.VSWebSite site = this.DteProject.Object as VsWebSite.VSWebSite;
			if (site == null)
			{
				return null;
			}

			List<ProjectAssemblyReferenceBase> references = new List<ProjectAssemblyReferenceBase>();

			foreach (AssemblyReference assemblyReference in site.References)
			{
				// Each reference is wrapped through the virtual
				// CreateWebSiteProjectAssemblyReference, so a subclass can supply its own
				// reference type.
				references.Add(CreateWebSiteProjectAssemblyReference(assemblyReference));
			}
			return references;
		}

		public override ProjectAssemblyReferenceBase CreateAssemblyReference()
		{
			if (this.ProjectKind == WebProjectKind.WebSite)
			{
				// For web sites the new reference starts with a null underlying AssemblyReference.
				return new WebSiteProjectAssemblyReference(this.DteProject, null);
			}

			return base.CreateAssemblyReference();
		}

        #region Helper methods

        protected virtual WebSiteProjectAssemblyReference CreateWebSiteProjectAssemblyReference(AssemblyReference reference)
        {
            return new WebSiteProjectAssemblyReference(this.DteProject, reference);
        }

        #endregion


	}
}
