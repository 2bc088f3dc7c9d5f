/*
 * Adds Silverlight registry lookups to the shared registry helper: detecting toolbox registrations
 * that carry the Silverlight marker value, listing the product's install folders, and finding the
 * Silverlight 3.0 SDK install path.
 */
namespace Telerik.Windows.Silverlight.VSX.Helpers
{
    using System.Collections.Generic;

    using Microsoft.Win32;

    using Telerik.VSX;

    internal class Registry : Telerik.VSX.Helpers.Registry
    {
        /// <summary>
        /// The value name SLToolboxInstaller writes under each toolbox key it registers; its
        /// presence marks a key as this product's.
        /// </summary>
        public static readonly string SilverlightControlsRegistryValueName = "SilverlightControls";
        private static readonly string silverlightRegKeyName = "RadControlsForSilverlight";
        private static readonly string silverlight30ToolsRegistryKey = @"SOFTWARE\Microsoft\Microsoft SDKs\Silverlight\v3.0\Install Path";
        private static readonly string silverlight30ToolsRegistryValue = "Install Path";

        /// <summary>
        /// Checks whether there are valid wrappable assemblies in the toolbox
        /// </summary>
        /// <param name="version">The Visual Studio version to check for</param>
        /// <param name="fullAssemblyName">The assembly name to search for</param>
        /// <returns>Whether there is a wrappable assembly already or not</returns>
        public static bool CheckVisualStudioToolboxItemsSilverlight(string version, string fullAssemblyName)
        {
            // Both hives are queried before the results are combined, so a valid key in either the
            // current user or the local machine hive is enough.
            RegistryKey toolboxesUser = CheckVisualStudioToolboxItems(version, fullAssemblyName, Microsoft.Win32.Registry.CurrentUser);
            RegistryKey toolboxesMachine = CheckVisualStudioToolboxItems(version, fullAssemblyName, Microsoft.Win32.Registry.LocalMachine);
            return CheckIsKeyValid(toolboxesUser) || CheckIsKeyValid(toolboxesMachine);
        }

        public static List<string> GetInstallDirs()
        {
            return GetInstallDirsForKey(silverlightRegKeyName);
        }

        public static string GetSilverlight30Tools()
        {
            // OpenSubKey returns null for a missing subkey, which is passed on as null.
            RegistryKey silverlightInfo = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(silverlight30ToolsRegistryKey);
            if (silverlightInfo == null)
            {
                return null;
            }

            // Only a string value is returned; a missing value or any other type yields null.
            object value = silverlightInfo.GetValue(silverlight30ToolsRegistryValue);
            if (value != null && value is string)
            {
                return (string)value;
            }

            return null;
        }

        private static bool CheckIsKeyValid(RegistryKey registryKey)
        {
            // A key without the marker value does not count, so toolbox entries registered without
            // it are ignored.
            return registryKey != null && registryKey.GetValue(SilverlightControlsRegistryValueName) != null;
        }
    }
}
