using System;
using System.Collections.Generic;
using Telerik.WizardFramework;
using System.IO;
using Telerik.VSX.Helpers;
using Telerik.VSX.WizardEngine.Actions;
using Telerik.VSX.WizardEngine;
using EnvDTE;
using Telerik.VSX;
using System.Reflection;
using Telerik.VSX.Internal;
using Telerik.VSX.TextTemplating.Configuration;
using Telerik.Web.UI.VSX.Helpers;
using Telerik.Web.UI.VSX.TemplateProcessing;
using Telerik.VSX.TextTemplating;
using Telerik.VSX.TextTemplating.Actions;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using EnvDTE80;
using System.Collections;
using Telerik.VSX.Update;
using VsWebSite;
using Telerik.VSX.DistributionListing;
using System.Xml.XPath;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.Web.UI.VSX.Actions
{
    class UnfoldFilesAction : Telerik.VSX.TextTemplating.Actions.UnfoldFilesAction
    {
        #region Public methods
        /// <summary>
        /// A missing "Language" entry reports false so the caller can fall back. Any value other
        /// than "VisualBasic" is taken as C#.
        /// </summary>
        internal static bool TryGetSelectedLanguage(IPropertyDataDictionary actionData, out ProjectLanguage selectedLanguage)
        {
            if (!actionData.ContainsKey("Language"))
            {
                selectedLanguage = ProjectLanguage.Unsupported;
                return false;
            }

            string selectedLanguageDisplayName = (string)actionData["Language"].Value;
            if (selectedLanguageDisplayName == "VisualBasic")
            {
                selectedLanguage = ProjectLanguage.VisualBasic;
            }
            else
            {
                selectedLanguage = ProjectLanguage.CSharp;
            }

            return true;
        }
        #endregion Public methods

        #region Protected methods

        protected override string GetRootNamespace(WizardContext wizardContext)
        {
            // Web sites have no root namespace, so templates get an empty one.
            if (this.ProjectWrap.ProjectKind == WebProjectKind.WebSite)
            {
                return string.Empty;
            }

            return base.GetRootNamespace(wizardContext);
        }

        protected override TemplateUnfolder CreateTemplateUnfolder(IList<Telerik.VSX.TextTemplating.Configuration.FileInfo> files, IPropertyDataDictionary arguments)
        {
            return new WebTemplateUnfolder(files, arguments, this.ProjectWrap.ProjectKind, this.SelectedLanguage);
        }

        protected override bool CheckUnfoldingPermitted(string projectSubfolder)
        {
            if (!base.CheckUnfoldingPermitted(projectSubfolder))
            {
                return false;
            }

            // Files are never unfolded into ASP.NET special folders such as App_Code, on top of
            // the base rules.
            return !AspNetSpecialFolders.IsSpecialFolder(projectSubfolder);
        }

        protected override ProjectLanguage GetSelectedLanguage(IPropertyDataDictionary actionData)
        {
            ProjectLanguage selectedLanguage;
            if (TryGetSelectedLanguage(actionData, out selectedLanguage))
            {
                return selectedLanguage;
            }

            return base.GetSelectedLanguage(actionData);
        }

        /// <summary>
        /// Adds the web-specific values the templates reference by these exact keys. The base data
        /// must be filled first, because the VsDoc check reads "MainAssemblyLoadInformation" from
        /// it.
        /// </summary>
        protected override void PopulateActionData(IPropertyDataDictionary actionData, WizardContext wizardContext)
        {
            base.PopulateActionData(actionData, wizardContext);

            string appSpecificClassNamePrefix = this.GetAppSpecificClassNamePrefix();
            actionData["AppSpecificClassNamePrefix"] = PropertyData.Create<string>(appSpecificClassNamePrefix);

            string codeFileAttribute = this.GetCodeFileAttribute();
            actionData["CodeFileAttribute"] = PropertyData.Create<string>(codeFileAttribute);

            bool vsDocSupported = this.GetIsVsDocSupported(actionData, wizardContext);
            actionData["IsVsDocSupported"] = PropertyData.Create<bool>(vsDocSupported);

            string folderPath = this.GetSelectedFolderAppRelativePath();
            actionData["UnfoldFolderAppRelativePath"] = PropertyData.Create<string>(folderPath);
        }

        protected override Telerik.VSX.TextTemplating.ProjectFileCreator CreateProjectFileCreator(WizardContext wizardContext, string selectedFolder)
        {
            return new WebProjectFileCreator(wizardContext, selectedFolder);
        }

        #endregion Protected methods

        #region Private members

        private string GetSelectedFolderAppRelativePath()
        {
            // A folder outside the project has no app-relative path, so an empty string is
            // returned.
            if (!this.SelectedFolder.StartsWith(this.ProjectWrap.ProjectFolderPath))
            {
                return string.Empty;
            }

            Uri projectFolderUri = new Uri(this.ProjectWrap.ProjectFolderPath);
            Uri selectedFolderUri = new Uri(this.SelectedFolder);
            // Example: a project at C:\Site\ and folder C:\Site\Pages\Admin\ give
            // "~/Pages/Admin/". Without a trailing separator on the project path, the relative URI
            // would include the project folder name.
            Uri relativeUri = projectFolderUri.MakeRelativeUri(selectedFolderUri);

            return string.Format("~/{0}", relativeUri.ToString());
        }

        private string GetCodeFileAttribute()
        {
            // The Page directive's code attribute depends on the kind: web applications compile
            // code-behind, while web sites compile CodeFile pages on demand.
            if (this.ProjectWrap.ProjectKind == WebProjectKind.WebApplication)
            {
                return "CodeBehind";
            }
            else if (this.ProjectWrap.ProjectKind == WebProjectKind.WebSite)
            {
                return "CodeFile";
            }
            return string.Empty;
        }

        private string GetAppSpecificClassNamePrefix()
        {
            // Only VB web applications need the root namespace prepended to class names in
            // templates, e.g. "MyApp.".
            if (this.ProjectWrap.ProjectKind == WebProjectKind.WebApplication
                && this.ProjectWrap.ProjectLanguage == ProjectLanguage.VisualBasic)
            {
                string rootNamespace = (String)this.ProjectWrap.DteProject.Properties.Item("RootNamespace").Value;
                return rootNamespace + ".";
            }
            return string.Empty;
        }

        private bool GetIsVsDocSupported(IPropertyDataDictionary actionData, WizardContext wizardContext)
        {
            bool vs2008OrHigher;
            string vsVersion = wizardContext.DTE.Version;
            // The DTE versions accepted here are "9.0", "10.0" and "11.0". Any other version
            // yields false.
            vs2008OrHigher = vsVersion == "9.0" || vsVersion == "10.0" || vsVersion == "11.0";

            bool updatedAssemblyLoaded;
            // Throws if "MainAssemblyLoadInformation" was not populated.
            string loadedAssemblyPath = (string)actionData["MainAssemblyLoadInformation"].Value;
            AssemblyWrap loadedAssembly = AssemblyWrapFactory.Instance.GetAssembly(loadedAssemblyPath);
            Version loadedAssemblyVersion = loadedAssembly.AssemblyName.Version;
            // VsDoc output needs both a listed IDE version and an assembly at or above this
            // version.
            Version versionWithVsDocSupport = new Version(GlobalConstants.VSDocMinimumSuportedVersion);
            updatedAssemblyLoaded = loadedAssemblyVersion >= versionWithVsDocSupport;

            if (vs2008OrHigher)
            {
                return updatedAssemblyLoaded;
            }

            return false;
        }

        #endregion Private members
    }
}
