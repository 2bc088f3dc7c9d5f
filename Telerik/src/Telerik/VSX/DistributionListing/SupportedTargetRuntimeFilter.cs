using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.VSX.DistributionListing
{
    /// <summary>
    /// Accepts an assembly whose runtime (Net20 or Net40, read from the mscorlib it references) a
    /// desktop project of the given target framework can load.
    /// </summary>
    public class SupportedTargetRuntimeFilter : IAssemblyFilter
    {
        private readonly TargetFramework targetFramework;

        public SupportedTargetRuntimeFilter(TargetFramework targetFramework)
        {
            this.targetFramework = targetFramework;
        }

        public bool Accepts(AssemblyWrap assembly)
        {
            TargetFramework runtime = assembly.TargetRuntime;
            return runtime != TargetFramework.Unsupported && (int)runtime <= (int)this.targetFramework && (int)this.targetFramework < 1000;
        }
    }
}
