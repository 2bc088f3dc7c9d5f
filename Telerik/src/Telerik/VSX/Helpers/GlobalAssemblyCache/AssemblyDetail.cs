/*
 * Keeps an assembly's identity and its file path; AssemblyDetail reads the identity from the
 * cached file itself.
 */
using System;
using System.Reflection;

namespace Telerik.VSX.Helpers.GlobalAssemblyCache
{
    public abstract class AssemblyDetailBase
    {
        public string Name { get; protected set; }

        public Version Version { get; protected set; }

        public string FullName { get; protected set; }

        public string Location { get; protected set; }
    }

    /// <summary>
    /// The identity of a cached assembly, read from its file.
    /// </summary>
    public class AssemblyDetail : AssemblyDetailBase
    {
        public AssemblyDetail(IAssemblyName assemblyName)
        {
            // The identity comes from the file's manifest, so Name, Version and FullName follow
            // the file rather than the cache folder's names; a missing or non-assembly file
            // throws.
            AssemblyName name = AssemblyName.GetAssemblyName(assemblyName.Location);
            this.Name = name.Name;
            this.Version = name.Version;
            this.FullName = name.FullName;
            this.Location = assemblyName.Location;
        }
    }
}
