/*
 * Holds the string constants for the project transformation: template file names, names of
 * gathered properties and option keys, IIS pipeline modes and their template property names,
 * paired bin-relative and project-relative resource folder paths, and XPath expressions and
 * attribute names that locate settings in web.config.
 */
namespace Telerik.Web.UI.VSX
{
    using Telerik.VSX.Web;

    /// <summary>
    /// Consists constants used from <see cref="ProjecTransformationT4Template">ProjecTransformationT4Template</see> class
    /// </summary>
    internal class ProjectTransformationConstants
    {              
        public const string HttpHandlerDefinitionsFileName = @"HttpHandlerDefinitions.t4";
        public const string HttpModuleDefinitionsFileName = @"HttpModuleDefinitions.t4";

        public const string DefaultFileName = @"Default";        

        public const string TargetIISVersionPropertyName = @"TargetIISVersion";
        public const string RuntimeVersionPropertyName = @"RuntimeVersion";

        /// <summary>
        /// MaxRequestLength and ExecutionTimeout correspond to the httpRuntime attributes
        /// maxRequestLength and executionTimeout named further down.
        /// </summary>
        public const string MaxRequestLengthPropertyName = @"MaxRequestLength";
        public const string ExecutionTimeoutPropertyName = @"ExecutionTimeout";
        public const string DefaultSkinNamePropertyName = @"DefaultSkinName";

        public const string PerformFileUpdatesPropertyName = @"PerformFileUpdates";
        public const string SkinPropertyName = "Skin";
        public const string EnableCompressionModulePropertyName = @"EnableCompressionModule";
        public const string EnableUploadModulePropertyName = @"EnableUploadModule";
        public const string UseJQuerySupportPropertyName = @"UseJQuerySupport";
        public const string UseAjaxifiedTemplatesPropertyName = @"UseAjaxifiedTemplates";

        /// <summary>
        /// Both Use... and Enable... names exist for the script manager and stylesheet manager CDN
        /// settings.
        /// </summary>
        public const string UseScriptManagerCdnSupportPropertyName = @"UseScriptManagerCdnSupport";
        public const string UseStyleSheetManagerCdnSupportPropertyName = @"UseStyleSheetManagerCdnSupport";

        public const string EnableScriptManagerCdnSupportProperyName = @"EnableScriptManagerCdnSupport";
        public const string EnableStyleSheetManagerCdnSupportPropertyName = @"EnableStyleSheetManagerCdnSupport";

        public const string MainAssemblyRefreshPathPropertyName = @"MainAssemblyRefreshPath";
        public const string ShouldPrecheckSkinAssembliesPropertyName = @"ShouldPrecheckSkinAssemblies";


        /// <summary>
        /// The two IIS pipeline modes; each has a matching handlers and modules template property
        /// below.
        /// </summary>
        public const string IISConfigurationClassic = "Classic";
        public const string IISConfigurationIntegrated = "Integrated";
        
        public const string IISHandllersClassicTemplateProperty = "HandlersIISClassic";
        public const string IISHandllersIntegratedTemplateProperty = "HandlersIISIntegrated";

        public const string IISModulesClassicTemplateProperty = "ModulesIISClassic";
        public const string IISModulesIntegratedTemplateProperty = "ModulesIISIntegrated";

        public const string TelerikWebUIAssemblyName = "TelerikWebUIAssemblyName";
        public const string TelerikWebUIAssemblyVersion = "TelerikWebUIAssemblyVersion";

        public const string TelerikWebDesignAssemblyLocation = "TelerikWebDesignAssemblyLocation";
        
        /// <summary>
        /// Each resource folder has a pair of paths: a bin-relative one that climbs out of the bin
        /// folder with ..\ and a project-relative one to the same folder. For example, from
        /// &lt;project&gt;\bin, ..\App_Data\RadSpell resolves to &lt;project&gt;\App_Data\RadSpell,
        /// which is ProjectRelativeRadSpellDictionariesPath under the project root.
        /// </summary>
        public const string BinRelativeRadSpellDictionariesSearchPath = @"..\App_Data\RadSpell";
        public const string ProjectRelativeRadSpellDictionariesPath = @"App_Data\RadSpell";

        public const string BinRelativeRadCaptchaAudioSearchPath = @"..\App_Data\RadCaptcha";
        public const string ProjectRelativeRadCaptchaAudioPath = "App_Data\\RadCaptcha";

        public const string BinRelativeAppGlobalResourcesSearchPath = @"..\App_GlobalResources";
        public const string ProjectRelativeAppGlobalResourcesPath = @"App_GlobalResources";
                
        public const string BinRelativeScriptsPath = @"..\Scripts";
        public const string ProjectRelativeScriptsPath = @"Scripts";

        public const string BinRelativeSkinsPath = @"..\Skins";
        public const string ProjectRelativeSkinsPath = @"Skins";

        /// <summary>
        /// Name of the folder that the bin-relative paths above start from.
        /// </summary>
        public const string BinFolderName = @"bin";

        /// <summary>
        /// Absolute XPath expressions from the configuration root element; each selects the
        /// httpRuntime element or an appSettings add entry by its key attribute.
        /// </summary>
        public const string HttpRuntimeXPath = @"/configuration/system.web/httpRuntime";
        public const string TelerikSkinAppSettingXPath = @"/configuration/appSettings/add[@key='Telerik.Skin']";                       
        public const string ScriptManagerCdmAppSettingXPath = @"/configuration/appSettings/add[@key='Telerik.ScriptManager.TelerikCdn']";
        public const string StyleSheetManagerCdmAppSettingXPath = @"/configuration/appSettings/add[@key='Telerik.StyleSheetManager.TelerikCdn']";

        /// <summary>
        /// starts-with on the type attribute matches the module whatever follows the type name,
        /// e.g. "Telerik.Web.UI.RadCompression, Telerik.Web.UI" as well as the bare type name.
        /// </summary>
        public const string RadCompressionModuleXPath = @"/configuration/system.web/httpModules/add[starts-with(@type, 'Telerik.Web.UI.RadCompression')]";
        public const string RadUploadModuleXPath = @"/configuration/system.web/httpModules/add[starts-with(@type, 'Telerik.Web.UI.RadUploadHttpModule')]";

        /// <summary>
        /// Unlike the lowercase "telerik.web.ui," prefix in CompilationAssembliesNodeMerger, this
        /// XPath test is case-sensitive and has no comma, so it also selects entries such as
        /// Telerik.Web.UI.Skins.
        /// </summary>
        public const string TelerikWebUIAssemblyXPath = @"/configuration/system.web/compilation/assemblies/add[starts-with(@assembly,'Telerik.Web.UI')]";
        public const string TelerikTagPrefixXPath = @"/configuration/system.web/pages/controls/add[@tagPrefix='telerik']";

        /// <summary>
        /// Attribute names on the elements the XPaths above select: assembly on compilation
        /// entries, maxRequestLength and executionTimeout on httpRuntime, and value on appSettings
        /// entries.
        /// </summary>
        public const string AssemblyAttributeName = @"assembly";
        public const string MaxRequestLengthAttribute = @"maxRequestLength";
        public const string ExecutionTimeoutAttribute = @"executionTimeout";
        public const string AppSettingValueAttribute = @"value";

        /// <summary>
        /// The two values named for the CDN app settings selected above.
        /// </summary>
        public const string CdmAppSettingEnabledValue = @"Enabled";
        public const string CdmAppSettingDisabledValue = @"Disabled";
        
        /// <summary>
        /// Keys for the copy and update options of the RadSpell dictionaries, RadCaptcha audio
        /// files, scripts and skins.
        /// </summary>
        public const string ShouldCopyRadSpellDictionariesKey = @"CopyRadSpellDictionaries";        
        public const string ShouldCopyRadCaptchaAudioFilesKey = @"CopyRadCaptchaAudioFiles";
        public const string ShouldOnlyUpdateRadSpellDictionariesKey = @"OnlyUpdateRadSpellDictionaries";
        public const string ShouldOnlyUpdateRadCaptchaAudioFilesKey = @"OnlyUpdateRadCaptchaAudioFiles";

        public const string ShouldUpdateScriptsKey = "ShouldUpdateScripts";
        public const string ShouldUpdateSkinsKey = "ShouldUpdateSkins";
    }
}
