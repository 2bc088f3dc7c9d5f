/*
 * Holds constant values shared across the extension: product identity, assembly and module type
 * names, property-bag keys, wizard page texts and version thresholds. Deriving from
 * Telerik.VSX.Web.GlobalConstants lets callers reach both sets through one type name, and a
 * constant declared here with a name already used in the base hides the base one. The const
 * strings are copied into calling code when it compiles. MinimumSupportedVersion is static
 * readonly because a Version object cannot be a compile-time constant.
 */
using System;
using Telerik.VSX.Web;

namespace Telerik.Web.UI.VSX
{
    internal class GlobalConstants : Telerik.VSX.Web.GlobalConstants
    {
        public const string WebUiVsExtensionsProductName = "Telerik WebUI VSExtensions";

        /// <summary>
        /// Four dot-separated numeric parts, which new Version(...) would parse into Major, Minor,
        /// Build and Revision.
        /// </summary>
        public const string WebUiVsExtensionsProductVersion = "2012.02.615.0";

        public const string AspNetAjaxAssemblyFileName = "System.Web.Extensions.dll";

        public const string RadCompressionModuleType = "Telerik.Web.UI.RadCompression";

        public const string RadUploadModuleType = "Telerik.Web.UI.RadUploadHttpModule";

        /// <summary>
        /// Parses to Major 2008 and Minor 3 with Build and Revision left at -1, so Version
        /// comparison orders it below 2008.3.0.0 and above any 2008.2 value.
        /// </summary>
        public static readonly Version MinimumSupportedVersion = new Version("2008.3");

        public const string WebSiteTypeGuid = "{E24C65DC-7377-472b-9ABA-BC803B73C61A}";

        public const string CodeFileAttributePropertyName = "CodeFileAttribute";

        public const string CodeFileAttributeCodeFile = "CodeFile";

        public const string CodeFileAttributeCodeBehind = "CodeBehind";

        public const string PropertyKeyAppSpecificClassNamePrefix = "AppSpecificClassNamePrefix";

        public const string PropertyKeyIsVsDocSupported = "IsVsDocSupported";

        /// <summary>
        /// Full strong name; WebProjectReferenceManager.AddReferences resolves it through
        /// AssemblyWrapFactory for .NET 2.0 projects.
        /// </summary>
        public const string AspNetAjax10FullName = "System.Web.Extensions, Version=1.0.61025.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35";

        public const string ProjectPropertyUseJQuerySupport = "UseJQuerySupport"; //e.g. Scenario Wizards can use this to determine whether a project support JQuery

        public const string ProjectPropertyUseAjaxifiedTemplates = "UseAjaxifiedTemplates";

        public const string WebSiteLanguageCSharp = "Visual C#";

        public const string WebSiteLanguageVB = "Visual Basic";

        public const string CurrentWebsiteLanguageProjectProperty = "CurrentWebsiteLanguage";

        public const string SqlServerDataSourceSummaryArgumentKey = "DataSourceDefinition";

        public const string SqlDataSourceChooseDataConnectionPageTitle = "Choose Your Data Connection";

        public const string SqlDataSourceChooseDataConnectionPageDescription = "Specify the data connection which will be used for data binding";

        public const string SqlDataSourceConfigureParametersPageTitle = "Define Custom Statements or Stored Procedures";

        public const string SqlDataSourceConfigureParametersPageDescription = "Specify the Select/Update/Insert/Delete statements that will be used by the data source";

        public const string ScenarioPageSkinSelectorNoneItemText = "ScenarioPageNoneItemText";

        public const string TemplatePageSkinSelectorNullText = "[Use Default Skin]";

        public const string SkinNone = "None";

        public const string RadAlertSelectedPropertyName = "RadAlertSelected";

        public const string RadPromptSelectedPropertyName = "RadPromptSelected";

        public const string RadConfirmSelectedPropertyName = "RadConfirmSelected";

        public const string RadControlsForAspNetAJAXProductCode = "RCAJAX";

        public const string RadControlsForAspNetAjaxAppDataDir = @"Telerik\RadControls for ASP.NET AJAX";

        /// <summary>
        /// Held as a string, not a Version, so it has to be parsed before any numeric comparison; a
        /// plain string comparison would order the parts character by character.
        /// </summary>
        public const string CdnMinimumSuportedVersion = "2009.3.1207.0"; // this is the first productGuide to be based on CDN stuff

        public const string VSDocMinimumSuportedVersion = "2010.1.301.0"; // this is the first productGuide to include support for VSDOC

        public const string RadControlsForAspNetAJAXProductName = "RadControls for ASP.NET AJAX";

        // Build architecture relevant constants

        public const string WebConfigTemplateFolderKey = "WebConfigTemplateFolder";

        /// <summary>
        /// Counterpart of WebConfigTemplateFolderKey; like it, the value is a key name, not a
        /// folder path.
        /// </summary>
        public const string WebConfig35TemplateFolderKey = "WebConfig35TemplateFolder";

        public const string WebConfig40TemplateFolderKey = "WebConfig40TemplateFolder";

        public const string PropertyKeyUnfoldFolderAppRelativePath = "UnfoldFolderAppRelativePath";

        public const string AssemblyChooserTargetFrameworkKey = "AssemblyChooserTargetFramework";
    }
}
