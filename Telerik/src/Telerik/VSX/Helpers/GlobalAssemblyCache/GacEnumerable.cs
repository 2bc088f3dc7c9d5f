/*
 * Enumerates cache assemblies from disk. The New property picks the cache folders for the running
 * runtime, and each enumeration walks those folders again. It yields a simple name and a file path
 * for every version folder that holds a matching .dll. Callers such as
 * GACBasedDistributionSearcher then read each file's identity separately.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Telerik.VSX.Helpers.GlobalAssemblyCache
{
    /// <summary>
    /// Lists the assemblies of the global assembly cache by walking its folders,
    /// &lt;cache&gt;\&lt;name&gt;\&lt;version folder&gt;\&lt;name&gt;.dll: Mono's cache beside its
    /// framework folders (e.g. /usr/lib/mono/gac), or the .NET Framework's GAC_MSIL folders.
    /// </summary>
    public class GacEnumerable : IEnumerable<IAssemblyName>
    {
        private readonly IList<string> cacheFolders;

        public GacEnumerable(IList<string> cacheFolders)
        {
            this.cacheFolders = cacheFolders;
        }

        public static GacEnumerable New
        {
            get { return new GacEnumerable(GetCacheFolders()); }
        }

        public IEnumerator<IAssemblyName> GetEnumerator()
        {
            // The query is deferred, so the directories are listed only when enumeration starts.
            // Missing cache folders are skipped, and a version folder without <name>.dll yields
            // nothing; for example, Foo\<version folder>\Foo.dll gives Name "Foo" and that path.
            IEnumerable<IAssemblyName> names =
                from cacheFolder in this.cacheFolders.Where(Directory.Exists)
                from nameFolder in Directory.GetDirectories(cacheFolder)
                from versionFolder in Directory.GetDirectories(nameFolder)
                let file = Path.Combine(versionFolder, Path.GetFileName(nameFolder) + ".dll")
                where File.Exists(file)
                select (IAssemblyName)new CachedAssemblyName(Path.GetFileName(nameFolder), file);

            return names.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        private static IList<string> GetCacheFolders()
        {
            // Mono defines the Mono.Runtime type, and its presence selects the Mono layout.
            if (Type.GetType("Mono.Runtime") != null)
            {
                // mscorlib is in <mono>/4.5; the cache is <mono>/gac.
                string frameworkFolder = Path.GetDirectoryName(typeof(object).Assembly.Location);
                return new[] { Path.Combine(Path.GetDirectoryName(frameworkFolder), "gac") };
            }

            string windows = Environment.GetFolderPath(Environment.SpecialFolder.Windows);
            // Both .NET Framework caches are walked, the .NET 4 one first; only the GAC_MSIL
            // folders are listed, so architecture-specific assemblies are not found.
            return new[] { Path.Combine(windows, @"Microsoft.NET\assembly\GAC_MSIL"), Path.Combine(windows, @"assembly\GAC_MSIL") };
        }

        private class CachedAssemblyName : IAssemblyName
        {
            public CachedAssemblyName(string name, string location)
            {
                this.Name = name;
                this.Location = location;
            }

            public string Name { get; private set; }

            public string Location { get; private set; }
        }
    }
}
