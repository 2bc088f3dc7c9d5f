using System;
using System.IO;
using SuiteSetup;

namespace Telerik.Tests
{
    /// <summary>
    /// Lays out the placeholder suites once per test run in the output folder and registers them
    /// in a machine registry store there: Mono reads MONO_REGISTRY_PATH when the machine store is
    /// first opened, so it is set before that.
    /// </summary>
    public static class InstalledSuites
    {
        private static readonly Lazy<string> installRoot = new Lazy<string>(Install);

        public static string InstallRoot
        {
            get { return installRoot.Value; }
        }

        private static string Install()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InstalledSuites");
            string registryFolder = Path.Combine(folder, "registry");
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }

            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registryFolder);
            PlaceholderSuites.Install(Path.Combine(folder, "installed"));
            if (!Directory.Exists(Path.Combine(registryFolder, "LocalMachine")))
            {
                throw new InvalidOperationException("The machine registry was opened before the placeholder suites were registered.");
            }

            return Path.Combine(folder, "installed");
        }
    }
}
