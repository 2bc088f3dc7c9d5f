/*
 * Registers a folder path under the current user's Visual Studio 10.0 BindingPaths registry key,
 * unless an existing subkey already holds a value named by that path. Each new registration gets
 * its own subkey, named by a fresh braced GUID, with the path as the value name and an empty
 * string as its data.
 */
namespace ToolboxItemFixer.Code.ActionSteps
{
    using System;
    using System.Linq;
    using Microsoft.Win32;

    public class BindingPathCreator
    {
        private const string BindingPathKey = @"Software\Microsoft\VisualStudio\10.0\BindingPaths\";
        private const string NewBindingPathTemplate = @"Software\Microsoft\VisualStudio\10.0\BindingPaths\{0}";

        public static void AddBindingPath(string path) 
        {
            // Skip paths that are already registered.
            if (CheckBindingPathAdded(path))
            {
                return;
            }

            RegistryKey currentUser = Registry.CurrentUser;
            // A new GUID per call keeps the subkey name unique, so existing entries are not
            // overwritten; CreateSubKey also creates the BindingPaths key when it is missing.
            RegistryKey bindingPath = currentUser.CreateSubKey(string.Format(NewBindingPathTemplate, "{" + Guid.NewGuid().ToString() + "}"));
            bindingPath.SetValue(path, String.Empty, RegistryValueKind.String);
        }

        private static bool CheckBindingPathAdded(string path)
        {
            RegistryKey currentUser = Registry.CurrentUser;
            RegistryKey bindingsKey = currentUser.OpenSubKey(BindingPathKey);
            if (bindingsKey == null)
            {
                return false;
            }

            // Without any subkeys, the binding path cannot be registered.
            if (bindingsKey.SubKeyCount == 0)
            {
                return false;
            }

            var subKeyNames = bindingsKey.GetSubKeyNames();
            foreach (var subKeyName in subKeyNames)
            {
                var subKey = bindingsKey.OpenSubKey(subKeyName);
                var keyValues = subKey.GetValueNames();
                // Matching uses ordinal string equality, so a path that differs only in letter
                // case counts as not registered.
                if (keyValues.Contains(path))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
