/*
 * Reads web.config and project properties once, in the constructor, into read-only settings that
 * prefill the Telerik project wizard. Without a web.config, every value gets a fixed default. With
 * one, httpRuntime limits come from the config or from defaults. Module, jQuery and template flags
 * and the assembly registration are read only for Telerik-enabled projects, while the skin and CDN
 * app settings are always read. The properties are snapshots, so config changes made later need a
 * new instance.
 */
using System.Web.Configuration;
using System.Xml;
using Telerik.VSX.Helpers;
using Telerik.VSX.ProjectConfiguration;
using Telerik.VSX.Web.Helpers;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX;

namespace Telerik.Web.UI.VSX.Helpers
{
    internal class ProjectSettingsReader
    {
        #region PrewizardData Properties
        public bool UseAjaxifiedTemplates { get; private set; }

        public bool UseJQuerySupport { get; private set; }

        public bool EnableUploadModule { get; private set; }

        public bool EnableCompressionModule { get; private set; }

        /// <summary>
        /// Seconds, as in httpRuntime executionTimeout; 110 when the attribute or web.config is
        /// absent.
        /// </summary>
        public int ExecutionTimeOut { get; private set; }

        /// <summary>
        /// Kilobytes, as in httpRuntime maxRequestLength; 4096 when the attribute or web.config is
        /// absent.
        /// </summary>
        public int MaxRequestLength { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the Telerik.StyleSheetManager.TelerikCdn app setting is set to "Enabled".
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [enable style sheet manager CDN support]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableStyleSheetManagerCdnSupport { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the Telerik.ScriptManager.TelerikCdn app setting is set to "Enabled".
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [enable script manager CDN support]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableScriptManagerCdnSupport { get; private set; }

        /// <summary>
        /// Gets the name of the default skin value given in web.config's ApplicationSettings.
        /// </summary>
        /// <value>The name of the default skin.</value>
        public string DefaultSkinName { get; private set; }

        /// <summary>
        /// Assembly attribute of the Telerik control registration in web.config; null when none is
        /// found, when there is no web.config or when the project is not Telerik-enabled.
        /// </summary>
        public string AssemblyRegistration { get; private set; }

        #endregion

        public ProjectSettingsReader([NotNull]IProjectWrapUIComponents project)
        {
            this.project = project;
            webConfig = TelerikConfiguredWebConfig.Retrieve(project);

            if (webConfig == null)
            {
                PopulateNoWebConfigPrewizardData();
            }
            else
            {
                PopulateWebConfigPrewizardData();
            }
        }

        #region Private/Internal methods

        /// <summary>
        /// Here the module, jQuery and template flags default to true. When a web.config exists but
        /// the project is not Telerik-enabled, they stay false instead.
        /// </summary>
        private void PopulateNoWebConfigPrewizardData()
        {
            DefaultSkinName = "None";
            EnableScriptManagerCdnSupport = false;
            EnableStyleSheetManagerCdnSupport = false;
            PopulateDefaultHttpRuntimePrewizardData();
            EnableCompressionModule = true;
            EnableUploadModule = true;
            UseJQuerySupport = true;
            UseAjaxifiedTemplates = true;
            AssemblyRegistration = null;
        }

        private void PopulateWebConfigPrewizardData()
        {
            XmlNode httpRuntime = ((XmlNode)webConfig).SelectSingleNode("/configuration/system.web/httpRuntime");
            // Defaults are set first, so an httpRuntime attribute that is missing keeps its
            // default while a present one overrides it.
            PopulateDefaultHttpRuntimePrewizardData();
            AssemblyRegistration = null;

            if (httpRuntime != null)
            {
                PopulateHttpRuntimePrewizardData(httpRuntime);
            }

            // When this is false, the compression, upload, jQuery and template flags keep their
            // default of false and AssemblyRegistration stays null.
            if (project.IsTelerikEnabled)
            {
                PopulateTelerikApplicationPrewizardData();
                PopulateAssemblyRegistration();
            }

            PopulateAppSettingPreWizardData();
        }

        private void PopulateAppSettingPreWizardData()
        {
            XmlNode skinNode = ((XmlNode)webConfig).SelectSingleNode("/configuration/appSettings/add[@key='Telerik.Skin']");

            // An add element without a value attribute counts as absent and gives None.
            if (NodeHasValue(skinNode))
            {
                string skinValueFromConfig = skinNode.Attributes["value"].Value;

                DefaultSkinName = skinValueFromConfig;
            }
            else
            {
                DefaultSkinName = "None";
            }

            XmlNode scriptCdnNode = ((XmlNode)webConfig).SelectSingleNode("/configuration/appSettings/add[@key='Telerik.ScriptManager.TelerikCdn']");

            if (NodeHasValue(scriptCdnNode))
            {
                EnableScriptManagerCdnSupport = ReadCdmRelatedAppSettingNode(scriptCdnNode);
            }
            else
            {
                EnableScriptManagerCdnSupport = false;
            }

            XmlNode styleCdnNode = ((XmlNode)webConfig).SelectSingleNode("/configuration/appSettings/add[@key='Telerik.StyleSheetManager.TelerikCdn']");

            if (NodeHasValue(styleCdnNode))
            {
                EnableStyleSheetManagerCdnSupport = ReadCdmRelatedAppSettingNode(styleCdnNode);
            }
            else
            {
                EnableStyleSheetManagerCdnSupport = false;
            }
        }

        private void PopulateDefaultHttpRuntimePrewizardData()
        {
            this.MaxRequestLength = 4096;
            this.ExecutionTimeOut = 110;
        }

        private void PopulateHttpRuntimePrewizardData(XmlNode httpRuntimeNode)
        {
            if (httpRuntimeNode.Attributes["maxRequestLength"] != null)
            {
                // int.Parse throws FormatException on a non-numeric value, and that exception
                // escapes from the constructor.
                this.MaxRequestLength = int.Parse(httpRuntimeNode.Attributes["maxRequestLength"].Value);
            }
            if (httpRuntimeNode.Attributes["executionTimeout"] != null)
            {
                this.ExecutionTimeOut = int.Parse(httpRuntimeNode.Attributes["executionTimeout"].Value);
            }
        }

        private bool ReadCdmRelatedAppSettingNode(XmlNode node)
        {
            string nodeReferencesAttribute = node.Attributes["value"].Value;

            // Only the exact, case-sensitive text Enabled turns support on; enabled, Disabled or
            // any other text gives false.
            bool useCdn = nodeReferencesAttribute == "Enabled";

            return useCdn;
        }

        /// <summary>
        /// Guards the Attributes["value"].Value reads made by callers, which would throw on a
        /// missing node or attribute.
        /// </summary>
        private bool NodeHasValue(XmlNode node)
        {
            return node != null && node.Attributes["value"] != null;
        }

        private void PopulateTelerikApplicationPrewizardData()
        {
            // Only the system.web/httpModules section is searched, by type prefix, so a module
            // registered only under system.webServer is not found.
            XmlNode compressionModuleNode = ((XmlNode)webConfig).SelectSingleNode("/configuration/system.web/httpModules/add[starts-with(@type, 'Telerik.Web.UI.RadCompression')]");
            EnableCompressionModule = (compressionModuleNode != null);

            XmlNode radUploadModuleNode = ((XmlNode)webConfig).SelectSingleNode("/configuration/system.web/httpModules/add[starts-with(@type, 'Telerik.Web.UI.RadUploadHttpModule')]");
            EnableUploadModule = (radUploadModuleNode != null);

            string useJQuery = ((IProjectWrap)project).GetProjectGlobalProperty("UseJQuerySupport");
            // An empty or missing project property gives false; a value other than true or false,
            // in any case, makes bool.Parse throw.
            UseJQuerySupport = !string.IsNullOrEmpty(useJQuery) && bool.Parse(useJQuery);

            string useAjaxifiedTemplates = ((IProjectWrap)project).GetProjectGlobalProperty("UseAjaxifiedTemplates");
            UseAjaxifiedTemplates = !string.IsNullOrEmpty(useAjaxifiedTemplates) && bool.Parse(useAjaxifiedTemplates);
        }

        /// <summary>
        /// A registration with tagPrefix telerik under pages/controls wins. Otherwise, the first
        /// compilation assembly starting with Telerik.Web.UI is used. If neither exists, the value
        /// stays null.
        /// </summary>
        private void PopulateAssemblyRegistration()
        {
            XmlNode registeredInPagesNode = ((XmlNode)webConfig).SelectSingleNode("/configuration/system.web/pages/controls/add[@tagPrefix='telerik']");

            if (registeredInPagesNode != null)
            {
                AssemblyRegistration = registeredInPagesNode.Attributes["assembly"].Value;

                return;
            }

            XmlNode registeredInCompilationNode = ((XmlNode)webConfig).SelectSingleNode("/configuration/system.web/compilation/assemblies/add[starts-with(@assembly,'Telerik.Web.UI')]");

            if (registeredInCompilationNode != null)
            {
                AssemblyRegistration = registeredInCompilationNode.Attributes["assembly"].Value;
            }
        }
        #endregion

        private IProjectWrapUIComponents project;
        /// <summary>
        /// Null when the project has no web.config; only the constructor branches on it.
        /// </summary>
        private TelerikConfiguredWebConfig webConfig;
    }
}
