/*
 * Builds a current-user registry path for a Visual Studio version and hands it to
 * RegistryKeysCleaner. That class removes the subkeys whose names equal the full assembly name of
 * a .dll found anywhere under distributionPath, and does nothing if the key is absent.
 */
using ToolboxItemFixer.Code.Tools;

namespace ToolboxItemFixer.Code.ActionSteps
{
    class ToolboxItemsCleaner
    {
        private const string VisualStudioHKCURoot = @"HKEY_CURRENT_USER\Software\Microsoft\VisualStudio\";
        private const string VisualStudioHKLMRoot = @"HKEY_LOCAL_MACHINE\Software\Microsoft\VisualStudio\";
        private const string TbxItemsKey = @"\ToolboxControlsInstaller\";
        private const string TbxItemsCacheKey = @"\ToolboxControlsInstallerCache\";

        /// <summary>
        /// For "10.0" the key is
        /// HKEY_CURRENT_USER\Software\Microsoft\VisualStudio\10.0\ToolboxControlsInstallerCache\.
        /// </summary>
        public static void RemoveCurrentTbxItemsCache(string VSVersion, string distributionPath)
        {
            //Current User
            RegistryKeysCleaner.RemoveAllSubKeysOfGivenDistribution(VisualStudioHKCURoot + VSVersion + TbxItemsCacheKey, distributionPath);
        }

        public static void RemoveCurrentTbxItems(string VSVersion, string distributionPath)
        {
            //Current User
            RegistryKeysCleaner.RemoveAllSubKeysOfGivenDistribution(VisualStudioHKCURoot + VSVersion + TbxItemsKey, distributionPath);
        }
    }
}
