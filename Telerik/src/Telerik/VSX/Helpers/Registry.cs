using System.Collections.Generic;
using Microsoft.Win32;

namespace Telerik.VSX.Helpers
{
    /// <summary>
    /// Registry look-ups shared by the products; each product's Registry class derives from it.
    /// </summary>
    public class Registry
    {
        /// <summary>
        /// No file states the layout of the installs' keys; this is the plainest one the callers
        /// allow: HKLM\SOFTWARE\Telerik\&lt;product key&gt; holds one subkey per installed release,
        /// whose InstallLocation value (the value name of the uninstall keys Telerik.Web.UI.VSX reads) is the
        /// release's install folder.
        /// </summary>
        private const string InstallsKeyFormat = @"SOFTWARE\Telerik\{0}";
        private const string InstallLocationValueName = "InstallLocation";

        /// <summary>
        /// The install folders of a product's releases, in the order of their subkeys; empty when
        /// the product has no key.
        /// </summary>
        public static List<string> GetInstallDirsForKey(string productKeyName)
        {
            List<string> installDirs = new List<string>();
            using (RegistryKey productKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(string.Format(InstallsKeyFormat, productKeyName)))
            {
                if (productKey == null)
                {
                    return installDirs;
                }

                foreach (string releaseKeyName in productKey.GetSubKeyNames())
                {
                    using (RegistryKey releaseKey = productKey.OpenSubKey(releaseKeyName))
                    {
                        string installDir = releaseKey == null ? null : releaseKey.GetValue(InstallLocationValueName) as string;
                        if (!string.IsNullOrEmpty(installDir))
                        {
                            installDirs.Add(installDir);
                        }
                    }
                }
            }

            return installDirs;
        }

        /// <summary>
        /// The toolbox key Visual Studio's ToolboxControlsInstaller reads for an assembly, or null
        /// when the hive has none; Visual Studio 2005 (8.0) reads SOFTWARE\Telerik\ToolboxInstaller.
        /// </summary>
        public static RegistryKey CheckVisualStudioToolboxItems(string version, string fullAssemblyName, RegistryKey hive)
        {
            return hive.OpenSubKey(GetToolboxControlsInstallerKey(version) + "\\" + fullAssemblyName);
        }

        /// <summary>
        /// Whether the assembly is registered as toolbox items, for the current user or the machine.
        /// </summary>
        public static bool CheckVisualStudioToolboxItems(string version, string fullAssemblyName)
        {
            using (RegistryKey currentUserKey = CheckVisualStudioToolboxItems(version, fullAssemblyName, Microsoft.Win32.Registry.CurrentUser))
            using (RegistryKey localMachineKey = CheckVisualStudioToolboxItems(version, fullAssemblyName, Microsoft.Win32.Registry.LocalMachine))
            {
                return currentUserKey != null || localMachineKey != null;
            }
        }

        /// <summary>
        /// The key whose subkeys, one per assembly full name, Visual Studio's ToolboxControlsInstaller
        /// reads; Visual Studio 2005 (8.0) reads SOFTWARE\Telerik\ToolboxInstaller.
        /// </summary>
        public static string GetToolboxControlsInstallerKey(string version)
        {
            return version == "8.0"
                ? @"SOFTWARE\Telerik\ToolboxInstaller"
                : string.Format(@"SOFTWARE\Microsoft\VisualStudio\{0}\ToolboxControlsInstaller", version);
        }
    }
}
