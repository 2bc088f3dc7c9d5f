using Telerik.VSX.Helpers;
using Telerik.VSX.Internal;
using Telerik.Web.UI.VSX.Helpers;

namespace Telerik.Web.UI.VSX.Helpers
{
    static class SupportedAssemblyChecker
    {
        private const string UnsupportedAssemblyMessageBoxTitle = "Unsupported assembly";
        private const string UnsupportedAssemblyMessage = "The selected assembly is not supported by the Visual Studio Extensions.";

        private const string MismatchingAssemblyMessageBoxTitle = "Assembly version and TargetFramework mismatch.";
        private const string MismatchingAssemblyAndTargetVersionMessage = "The selected assembly does not match the TargetFramework setting of the project.\r\nYou could either select an assembly, matching the project TargetFramework setting, or change the project TargetFramework.";

        /// <summary>
        /// Returns true when a warning was shown, meaning the caller should not go on. An
        /// unsupported version is reported first, and the framework check is skipped.
        /// </summary>
        public static bool WarnIfAssemblySupportedAndMatching(string assemblyReference, Telerik.VSX.Internal.ProjectManagement.TargetFramework targetFramework)
        {
            var assemblyWrap = AssemblyWrapFactory.Instance.GetAssembly(assemblyReference);
            var version = assemblyWrap.AssemblyName.Version;
            
            if (!IsSupportedTelerikAssembly(version))
            {
                System.Windows.Forms.MessageBox.Show(UnsupportedAssemblyMessage, UnsupportedAssemblyMessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return true;
            }

            bool matchingTarget = TargetFrameworkChecker.CheckAssemblyMatchesFramework(version, targetFramework);
            if (!matchingTarget)
            {
                System.Windows.Forms.MessageBox.Show(MismatchingAssemblyAndTargetVersionMessage, MismatchingAssemblyMessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return true;
            }

            return false;
        }

        public static bool CheckProjectContainsSupportedTelerikAssembly(ProjectWrap project)
        {
            // A project with no Telerik.Web.UI reference counts as unsupported.
            var assembly = project.GetAssemblyReference("Telerik.Web.UI");
            if (assembly == null)
            {
                return false;
            }

            // The reference's version string must parse as a System.Version, or the constructor
            // throws.
            var version = new System.Version(assembly.Version);
            return IsSupportedTelerikAssembly(version);
        }

        public static bool IsSupportedTelerikAssembly(System.Version version)
        {
            // The comparison is strict, so the minimum version itself is treated as unsupported.
            return version > GlobalConstants.MinimumSupportedVersion;
        }
    }
}
