/*
 * Registers a set of assemblies with Visual Studio's toolbox for the current user, then rebuilds
 * one toolbox tab holding them. Install drives the whole run: for each assembly it removes the
 * product's registrations of other versions, writes the new registration and calls the
 * AfterRegisterAssembly hook. It then writes the AssemblyFoldersEx key if the subclass asks for
 * it, and last it replaces the tab. Subclasses supply ProductName and may override the hooks;
 * RegistryToolBoxHive wraps reads and writes under HKEY_CURRENT_USER.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using EnvDTE;
using Microsoft.Win32;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.VSX.Update
{
    /// <summary>
    /// Puts a distribution's assemblies in Visual Studio's toolbox: each is registered under the
    /// ToolboxControlsInstaller key Visual Studio reads (replacing the product's registrations of
    /// other versions of it), and shown in the toolbox under the tab name given.
    /// </summary>
    public abstract class ToolboxInstaller
    {
        /// <summary>
        /// Its Version picks the registry key Install writes under, and its Windows collection
        /// gives the toolbox.
        /// </summary>
        private readonly DTE dte;
        private readonly string tabName;
        /// <summary>
        /// Used with string.Format and each control's category as {0}: "Product {0}" with "Grid"
        /// gives "Product Grid".
        /// </summary>
        private readonly string categoriesFormatString;
        private readonly TargetFramework targetFramework;
        private readonly IList<AssemblyWrap> assemblies;
        private readonly string distributionFolder;
        private readonly RegistryToolBoxHive registryToolBoxHive = new RegistryToolBoxHive();

        protected ToolboxInstaller(DTE dte, string tabName, string categoriesFormatString, TargetFramework targetFramework,
            IList<AssemblyWrap> assemblies, IServiceProvider serviceProvider, string distributionFolder)
        {
            this.dte = dte;
            this.tabName = tabName;
            this.categoriesFormatString = categoriesFormatString;
            this.targetFramework = targetFramework;
            this.assemblies = assemblies;
            this.distributionFolder = distributionFolder;
        }

        /// <summary>
        /// Off by default, so only subclasses that override this write the AssemblyFoldersEx key.
        /// </summary>
        protected virtual bool ShouldRegisterAssemblyFoldersEx
        {
            get { return false; }
        }

        protected abstract string ProductName { get; }

        protected RegistryToolBoxHive RegistryToolBoxHive
        {
            get { return this.registryToolBoxHive; }
        }

        public void Install()
        {
            string installerKey = Helpers.Registry.GetToolboxControlsInstallerKey(this.dte.Version);
            foreach (AssemblyWrap assembly in this.assemblies)
            {
                // Old versions are removed before the new key is written, so the registration just
                // made is never deleted.
                this.UnregisterOtherVersions(installerKey, assembly.AssemblyName);
                // The tab name is also each registration's default category.
                string registrationKey = RegisterToolboxControl(this.dte.Version, assembly.PhysicalPath, this.tabName, this.targetFramework.ToString(),
                    title => string.Format(this.categoriesFormatString, title));
                this.AfterRegisterAssembly(registrationKey);
            }
            // The key's default value becomes the distribution folder, which Visual Studio's
            // reference dialog can list.
            if (this.ShouldRegisterAssemblyFoldersEx)
            {
                this.RegistryToolBoxHive.SetValue(this.GetAssemblyFoldersExKey(), string.Empty, this.distributionFolder);
            }
            this.AddToolBoxTab();
        }

        /// <summary>
        /// Writes an assembly's toolbox registration for the current user: the key named after its
        /// full name, with its path (CodeBase), target framework and default category, and an
        /// ItemCategories subkey with each control's category (from its toolbox category attribute,
        /// through formatCategory). Returns the key's path.
        /// </summary>
        public static string RegisterToolboxControl(string visualStudioVersion, string assemblyPath, string defaultCategory, string targetFramework, Func<string, string> formatCategory)
        {
            // The key is named after the full name read from the file's metadata, so each version
            // gets its own key.
            string registrationKey = Helpers.Registry.GetToolboxControlsInstallerKey(visualStudioVersion) + "\\" + AssemblyName.GetAssemblyName(assemblyPath).FullName;
            using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(registrationKey))
            {
                key.SetValue("CodeBase", assemblyPath);
                key.SetValue("TargetFramework", targetFramework);
                key.SetValue(string.Empty, defaultCategory);
            }
            // The ItemCategories subkey is created only when at least one control has a category.
            Dictionary<string, string> itemCategories = new ToolboxCategoriesLister().ListItemCategories(assemblyPath, true);
            if (itemCategories.Count > 0)
            {
                using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(registrationKey + "\\ItemCategories"))
                {
                    foreach (KeyValuePair<string, string> category in itemCategories)
                    {
                        key.SetValue(category.Key, formatCategory(category.Value));
                    }
                }
            }
            return registrationKey;
        }

        /// <summary>
        /// Runs once per assembly, right after its key is written; the key path is relative to
        /// HKEY_CURRENT_USER.
        /// </summary>
        protected virtual void AfterRegisterAssembly(string registrationKey)
        {
        }

        /// <summary>
        /// Whether a registration of another version of one of the assemblies is the product's own
        /// and is removed.
        /// </summary>
        protected virtual bool UnregisterAssemblyCondition(string registrationKeyPath)
        {
            // The default treats every matching registration as the product's, so all are removed.
            return true;
        }

        private void UnregisterOtherVersions(string installerKey, AssemblyName assemblyName)
        {
            using (RegistryKey installer = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(installerKey, true))
            {
                // If the installer key doesn't exist yet, there is nothing to remove.
                if (installer == null)
                {
                    return;
                }
                // GetSubKeyNames returns an array, so deleting keys inside this loop doesn't
                // disturb the iteration.
                foreach (string name in installer.GetSubKeyNames())
                {
                    // Registry names compare without case.
                    if (name.StartsWith(assemblyName.Name + ",", StringComparison.OrdinalIgnoreCase)
                        && !name.Equals(assemblyName.FullName, StringComparison.OrdinalIgnoreCase)
                        && this.UnregisterAssemblyCondition(installerKey + "\\" + name))
                    {
                        installer.DeleteSubKeyTree(name);
                    }
                }
            }
        }

        private string GetAssemblyFoldersExKey()
        {
            int value = (int)this.targetFramework;
            if (value > 1000)
            {
                // Values above 1000 go to the Silverlight SDK key: 1050 gives (50 % 1000) / 10 =
                // 5, so "v5.0".
                return string.Format(@"SOFTWARE\Microsoft\Microsoft SDKs\Silverlight\v{0}.0\AssemblyFoldersEx\{1}", (value % 1000) / 10, this.ProductName);
            }
            // Other values pick the runtime folder: Net40 and above use v4.0.30319, lower values
            // use v2.0.50727.
            return string.Format(@"SOFTWARE\Microsoft\.NETFramework\{0}\AssemblyFoldersEx\{1}", value >= (int)TargetFramework.Net40 ? "v4.0.30319" : "v2.0.50727", this.ProductName);
        }

        private void AddToolBoxTab()
        {
            var toolBox = (ToolBox)this.dte.Windows.Item(Constants.vsWindowKindToolbox).Object;
            // Only the first tab with this name is deleted; the tab is then rebuilt, so items left
            // from earlier runs are dropped.
            foreach (ToolBoxTab existing in toolBox.ToolBoxTabs)
            {
                if (existing.Name == this.tabName)
                {
                    existing.Delete();
                    break;
                }
            }
            ToolBoxTab tab = toolBox.ToolBoxTabs.Add(this.tabName);
            foreach (AssemblyWrap assembly in this.assemblies)
            {
                // Items are added in the list's order, each under the assembly's simple name.
                tab.ToolBoxItems.Add(assembly.AssemblyName.Name, assembly.PhysicalPath, vsToolBoxItemFormat.vsToolBoxItemFormatDotNETComponent);
            }
        }
    }

    /// <summary>
    /// Values of the toolbox registrations, which are the current user's.
    /// </summary>
    public class RegistryToolBoxHive
    {
        public void SetValue(string keyPath, string name, string value)
        {
            using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(keyPath))
            {
                key.SetValue(name, value);
            }
        }

        public object GetValue(string keyPath, string name)
        {
            using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyPath))
            {
                // Returns null when the key is missing, rather than creating it.
                return key == null ? null : key.GetValue(name);
            }
        }
    }
}
