using Telerik.VSX.Web.WebConfigMerger;

namespace Telerik.Web.UI.VSX.Helpers.WebConfigMerger
{
    class WebUIMergerManager : MergerManager
    {
        #region HandlerNames
        /// <summary>
        /// Only handler entries whose names are in this list are merged under the handler sections.
        /// </summary>
        private static readonly string[] TelerikWebUIHandlers = new string[]
        {
		    "ChartImage.axd",
		    "Telerik.Web.UI.SpellCheckHandler.axd",
		    "Telerik.Web.UI.DialogHandler.aspx",
		    "Telerik.RadUploadProgressHandler.ashx",
            "Telerik.Web.UI.WebResource.axd"
	    };
        #endregion HandlerNames

        #region Public methods

        protected override void InitializeMergers()
        {
            // The base mergers are registered before the Telerik ones.
            base.InitializeMergers();

            this.AddMergers();
        }

        #region Helpers
        private void AddMergers()
        {
            base.AddMerger("/configuration/appSettings", new MergerDefinition<AppSettingNodeMerger>());
            base.AddMerger("/configuration/appSettings/add", new MergerDefinition<AppSettingAddNodeMerger>());
            base.AddMerger("/configuration/runtime", new MergerDefinition<RuntimeSectionMerger>());
            base.AddMerger("/configuration/system.codedom", new MergerDefinition<CodeDomSectionMerger>());
            base.AddMerger("/configuration/system.web/authentication", new MergerDefinition<AuthenticationSectionMerger>());
            base.AddMerger("/configuration/system.web/compilation", new MergerDefinition<CompilationNodeMerger>());
            base.AddMerger("/configuration/system.web/compilation/assemblies", new MergerDefinition<CompilationAssembliesNodeMerger>());
            base.AddMerger("/configuration/system.web/httpModules/add", new MergerDefinition<ClassicModuleNodeMerger>());
            base.AddMerger("/configuration/system.web/httpModules/remove", new MergerDefinition<ClassicModuleNodeMerger>());
            base.AddMerger("/configuration/system.web/httpRuntime", new MergerDefinition<HttpRuntimeSectionMerger>());
            // This XPath limits the merger to the telerik tag prefix registration, so other
            // control registrations are left alone.
            base.AddMerger("/configuration/system.web/pages/controls/add[@tagPrefix='telerik' and @namespace='Telerik.Web.UI']", new MergerDefinition<TagPrefixAddNodeMerger>());
            base.AddMerger("/configuration/system.webServer/modules/add", new MergerDefinition<IntegratedModuleNodeMerger>());
            base.AddMerger("/configuration/system.webServer/modules/remove", new MergerDefinition<IntegratedModuleNodeMerger>());
            base.AddMerger("/configuration/system.web/httpHandlers/add", new HandlerMergerDefinition<ClassicHandlerNodeMerger>(TelerikWebUIHandlers));
            base.AddMerger("/configuration/system.web/httpHandlers/remove", new HandlerMergerDefinition<ClassicHandlerNodeMerger>(TelerikWebUIHandlers));
            base.AddMerger("/configuration/system.webServer/handlers/add", new HandlerMergerDefinition<IntegratedHandlerNodeMerger>(TelerikWebUIHandlers));
            base.AddMerger("/configuration/system.webServer/handlers/remove", new HandlerMergerDefinition<IntegratedHandlerNodeMerger>(TelerikWebUIHandlers));
            base.AddMerger("/configuration/system.webServer/security/requestFiltering/requestLimits", new MergerDefinition<RequestLimitsNodeMerger>());
        }
        #endregion Helpers
        #endregion Public methods
    }
}
