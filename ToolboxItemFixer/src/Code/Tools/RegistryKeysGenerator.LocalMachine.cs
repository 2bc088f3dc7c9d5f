/*
 * Creates the given subkey under HKEY_LOCAL_MACHINE, or opens it if it exists, and closes it at
 * once.
 */
using Microsoft.Win32;

namespace ToolboxItemFixer.Code.Tools
{
    partial class RegistryKeysGenerator
    {
        public static void GenerateKeyInLocalMachine(string keyRelativeName)
        {
            RegistryKey rootKey = Registry.LocalMachine;
            using (rootKey)
            using (RegistryKey key = rootKey.CreateSubKey(keyRelativeName)) { }
        }
    }
}
