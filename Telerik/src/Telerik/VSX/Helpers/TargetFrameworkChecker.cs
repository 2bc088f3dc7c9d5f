using System;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.VSX.Helpers
{
    public static class TargetFrameworkChecker
    {
        /// <summary>
        /// Whether a distribution build of this version suits a project of the target framework:
        /// the version's revision is the framework the build is for, which must be of the
        /// project's family (desktop below 1000, Silverlight from 1000) and not newer than the
        /// project's (as TargetFrameworkDistributionFilter keeps them).
        /// </summary>
        public static bool CheckAssemblyMatchesFramework(Version version, TargetFramework targetFramework)
        {
            int buildFramework = version.Revision;
            int projectFramework = (int)targetFramework;
            return buildFramework <= projectFramework && buildFramework / 1000 == projectFramework / 1000;
        }
    }
}
