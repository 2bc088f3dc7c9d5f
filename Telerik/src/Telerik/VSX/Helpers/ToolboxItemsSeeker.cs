using System;
using EnvDTE;
using Microsoft.Win32;

namespace Telerik.VSX.Helpers
{
    /// <summary>
    /// Finds the newest version of an assembly registered as toolbox items for the running Visual
    /// Studio, for the current user or the machine; a product whose registrations carry a marker
    /// value (UISpecificValueName) counts only those.
    /// </summary>
    public class ToolboxItemsSeeker
    {
        private readonly DTE dte;

        public ToolboxItemsSeeker(DTE dte)
        {
            this.dte = dte;
        }

        public string UISpecificValueName { get; set; }

        /// <summary>
        /// The registered path of the newest such assembly, or null when there is none.
        /// </summary>
        public string GetLatestAssemblyLoadInfo(string assemblyShortName)
        {
            Version latestVersion = null;
            string latestLoadInfo = null;
            string installerKey = Registry.GetToolboxControlsInstallerKey(this.dte.Version);
            foreach (RegistryKey hive in new[] { Microsoft.Win32.Registry.CurrentUser, Microsoft.Win32.Registry.LocalMachine })
            {
                using (RegistryKey installer = hive.OpenSubKey(installerKey))
                {
                    if (installer == null)
                    {
                        continue;
                    }
                    foreach (string name in installer.GetSubKeyNames())
                    {
                        var assemblyName = new System.Reflection.AssemblyName(name);
                        using (RegistryKey key = installer.OpenSubKey(name))
                        {
                            if (!string.Equals(assemblyName.Name, assemblyShortName, StringComparison.OrdinalIgnoreCase)
                                || (this.UISpecificValueName != null && key.GetValue(this.UISpecificValueName) == null)
                                || (latestVersion != null && assemblyName.Version <= latestVersion))
                            {
                                continue;
                            }
                            latestVersion = assemblyName.Version;
                            latestLoadInfo = key.GetValue("CodeBase") as string;
                        }
                    }
                }
            }
            return latestLoadInfo;
        }
    }
}
