/*
 * Creates registry keys and sets string values. GenerateKey takes a full path such as
 * HKEY_CURRENT_USER\Software\X, splits it at its first backslash into the hive name and the
 * relative key name, and dispatches on the hive.
 */
using System;
using Microsoft.Win32;

namespace ToolboxItemFixer.Code.Tools
{
    partial class RegistryKeysGenerator
    {
        public static void GenerateKey(string keyName)
        {
            // A path without a backslash makes IndexOf return -1 and Substring throw. Any hive
            // other than the two named below throws NotSupportedException.
            int indexOfFirstSlash = keyName.IndexOf('\\');
            string rootKey = keyName.Substring(0, indexOfFirstSlash);
            string keyRelativeName = keyName.Substring(indexOfFirstSlash + 1);

            switch (rootKey)
            {
                case "HKEY_CURRENT_USER":
                    GenerateKeyInCurrentUser(keyRelativeName);
                    break;
                case "HKEY_LOCAL_MACHINE":
                    GenerateKeyInLocalMachine(keyRelativeName);
                    break;
                default:
                    throw new NotSupportedException();
            }
        }

        public static void SetStringValueToKeyInCurrentUser(string keyRelativeName, string name, string value)
        {
            RegistryKey rootKey = Registry.CurrentUser;
            using (rootKey)
            using (RegistryKey key = rootKey.OpenSubKey(keyRelativeName, true))
            {
                // The key must already exist: OpenSubKey returns null for a missing key, and this
                // call then throws NullReferenceException.
                key.SetValue(name, value, RegistryValueKind.String);
            }
        }

        public static void GenerateKeyInCurrentUser(string keyRelativeName)
        {
            // CreateSubKey creates the key and any missing parents, or opens it if it is present.
            // The handle is disposed at once because the key only has to exist.
            RegistryKey rootKey = Registry.CurrentUser;
            using (rootKey)
            using (RegistryKey key = rootKey.CreateSubKey(keyRelativeName)) { }
        }
    }
}
