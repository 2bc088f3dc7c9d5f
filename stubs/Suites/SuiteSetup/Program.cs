// Stand-in setup of the installed control suites: `mono SuiteSetup.exe [install-root]`.
using System;
using System.IO;

namespace SuiteSetup
{
    /// <summary>
    /// Installs placeholder suites under args[0] or ./installed, printing each key.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            string installRoot = Path.GetFullPath(args.Length > 0 ? args[0] : "installed");
            foreach (string key in PlaceholderSuites.Install(installRoot))
            {
                Console.WriteLine(key);
            }

            Console.WriteLine("Placeholder suites installed in " + installRoot);
        }
    }
}
