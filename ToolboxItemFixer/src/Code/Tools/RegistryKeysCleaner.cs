using System;
using System.IO;
using Microsoft.Win32;
using System.Reflection;

namespace ToolboxItemFixer.Code.Tools
{
    class RegistryKeysCleaner
    {
        /// <summary>
        /// keyName must contain a backslash, otherwise Substring(0, -1) throws. Only
        /// HKEY_CURRENT_USER keys are handled; any other root throws NotSupportedException.
        /// </summary>
        internal static void RemoveAllSubKeysOfGivenDistribution(string keyName, string distributionPath)
        {
            int indexOfFirstSlash = keyName.IndexOf('\\');
            string rootKey = keyName.Substring(0, indexOfFirstSlash);
            string keyRelativeName = keyName.Substring(indexOfFirstSlash + 1);

            switch (rootKey)
            {
                case "HKEY_CURRENT_USER":
                    RemoveAllSubKeysOfKeyInCurrentUser(keyRelativeName, distributionPath);
                    break;
                default:
                    throw new NotSupportedException();
            }
        }

        private static void RemoveAllSubKeysOfKeyInCurrentUser(string keyRelativeName, string distributionPath)
        {
            RegistryKey rootKey = Registry.CurrentUser;

            using (rootKey)
            using (RegistryKey key = rootKey.OpenSubKey(keyRelativeName))
            {
                // A missing key means there is nothing to clean.
                if (key == null)
                {
                    return;
                }

                DirectoryInfo di = new DirectoryInfo(distributionPath);
                // Includes .dll files in every subdirectory of the distribution.
                var assemblies = di.GetFiles("*.dll", SearchOption.AllDirectories);

                foreach (var subKeyName in key.GetSubKeyNames())
                {
                    if (CheckKey(subKeyName, assemblies))
                    {
                        RemoveSubKey(subKeyName, keyRelativeName, rootKey);
                    }
                }
            }
        }

        /// <summary>
        /// The subkey name must equal an assembly's full display name, compared ordinally and,
        /// as registry key names are, without case. This is the same form the register step uses
        /// for its key names.
        /// GetAssemblyName throws for a .dll that is not a managed assembly.
        /// </summary>
        private static bool CheckKey(string keyName, FileInfo[] assemblies)
        {
            foreach (var assemblyInfo in assemblies)
            {
                var completeName = AssemblyName.GetAssemblyName(assemblyInfo.FullName).FullName;

                if (string.Equals(keyName, completeName, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            //If we get here none of the assemblies equals the given current assembly.
            return false;
        }

        private static void RemoveSubKey(string keyName, string parentKeyRelativeName, RegistryKey rootKey)
        {
            var subKeyRelativeName = parentKeyRelativeName + @"\" + keyName;
            // Passing false makes deletion of an absent subkey a no-op instead of an error.
            rootKey.DeleteSubKeyTree(subKeyRelativeName, false);
        }
    }
}
