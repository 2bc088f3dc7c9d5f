/*
 * Holds fixed names for finding, referencing and remembering the Telerik.Web.UI and
 * Telerik.Web.Design assemblies, and extends the shared base constants so one type exposes both
 * sets.
 */
namespace Telerik.Web.UI.VSX
{
    internal class ConfigurationConstants : Telerik.VSX.ConfigurationConstants
    {
        public const string SelectedAssemblyRegistryValueName = "WebUISelectedAssembly";
        public const string WebUIFileName = "Telerik.Web.UI.dll";
        public const string WebUIAssemblyName = "Telerik.Web.UI";
        public const string WebUISkinsAssemblyName = "Telerik.Web.UI.SKins";

        public const string WebDesignFileName = "Telerik.Web.Design.dll";
        public const string WebDesignAssemblyName = "Telerik.Web.Design";

        /// <summary>
        /// A prefix that both the Web.UI and the Web.Design assembly names start with, so a match
        /// on it covers either assembly.
        /// </summary>
        public const string WebUIReferenceMask = "Telerik.Web";
        public const string WebUIPublicKeyToken = "121fae78165ba3d4";
        public const string OpenAccessLinkUrl = "http://www.vendor.example/products/orm.aspx?utm_source=VSX&utm_medium= project-wizard &utm_campaign=Ajax";
    }
}
