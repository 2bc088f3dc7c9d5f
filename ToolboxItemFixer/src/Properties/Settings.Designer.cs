using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;

namespace ToolboxItemFixer.Properties
{

    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("10.0")]
        public string IdeVersion
        {
            get
            {
                return ((string)(this["IdeVersion"]));
            }
        }
    }
}
