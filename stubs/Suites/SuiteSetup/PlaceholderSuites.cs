// Stand-in setup of the installed control suites, which are the maker's products and can't be had.
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.Win32;

namespace SuiteSetup
{
    /// <summary>
    /// Lays out the placeholder assemblies embedded in this program under an install root and
    /// registers each release as its setup would, in the layout the searchers read: key
    /// HKLM\SOFTWARE\Telerik\&lt;product&gt;\&lt;release&gt;, value InstallLocation = the release's
    /// folder. Under Mono, HKLM is the machine store: MONO_REGISTRY_PATH, or /etc/mono/registry.
    /// </summary>
    public static class PlaceholderSuites
    {
        /// <summary>
        /// Returns the registry keys written, one per release.
        /// </summary>
        public static IList<string> Install(string installRoot)
        {
            Assembly assembly = typeof(PlaceholderSuites).Assembly;
            SortedSet<string> releases = new SortedSet<string>();
            foreach (string resourceName in assembly.GetManifestResourceNames())
            {
                // <product>/<release>/<folder...>/<file>.dll
                string[] parts = resourceName.Split('/');
                string filePath = Path.Combine(installRoot, Path.Combine(parts));
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                using (Stream resource = assembly.GetManifestResourceStream(resourceName))
                using (FileStream file = File.Create(filePath))
                {
                    resource.CopyTo(file);
                }

                releases.Add(parts[0] + @"\" + parts[1]);
            }

            List<string> keys = new List<string>();
            foreach (string release in releases)
            {
                string keyName = @"SOFTWARE\Telerik\" + release;
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(keyName))
                {
                    key.SetValue("InstallLocation", Path.Combine(installRoot, Path.Combine(release.Split('\\'))));
                }

                keys.Add(@"HKLM\" + keyName);
            }

            return keys;
        }
    }
}
