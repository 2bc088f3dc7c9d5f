/*
 * Tells which desktop runtime an assembly targets from the version of mscorlib that it references.
 * GetTargetRuntime loads the file through the loader's shadow-copy reflection-only load, then maps
 * that version to a TargetFramework.
 */
using System;
using System.Reflection;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.VSX.Internal.Helpers
{
    class AssemblyTargetRuntimeGetter
    {
        private AssemblyLoader loader;

        private AssemblyTargetRuntimeGetter(AssemblyLoader assemblyLoader)
        {
            this.loader = assemblyLoader;
        }

        public static AssemblyTargetRuntimeGetter GetInstance(AssemblyLoader assemblyLoader)
        {
            return new AssemblyTargetRuntimeGetter(assemblyLoader);
        }

        public TargetFramework GetTargetRuntime(string loadInfo)
        {
            var assembly = this.loader.ReflectionOnlyLoadFromShadowCopy(loadInfo);

            // A load that yields null is reported as Unsupported instead of failing.
            if (assembly == null)
            {
                return TargetFramework.Unsupported;
            }

            return GetTargetRuntime(assembly);
        }

        private static TargetFramework GetTargetRuntime(Assembly assembly)
        {
            var version = GetTargetFrameworkVersion(assembly);

            if (version == new Version("2.0.0.0"))
            {
                return TargetFramework.Net20;
            }

            if (version == new Version("4.0.0.0"))
            {
                return TargetFramework.Net40;
            }

            return TargetFramework.Unsupported;
        }

        private static Version GetTargetFrameworkVersion(Assembly assembly)
        {
            var referencedAssemblies = assembly.GetReferencedAssemblies();

            foreach (var asmName in referencedAssemblies)
            {
                if (asmName.Name == "mscorlib")
                {
                    return asmName.Version;
                }
            }

            // An assembly with no mscorlib reference gives null, which equals neither version and
            // so ends as Unsupported.
            return null;
        }


    }
}
