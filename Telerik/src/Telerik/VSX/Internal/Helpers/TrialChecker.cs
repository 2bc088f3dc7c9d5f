/*
 * Decides whether an assembly file is a trial build by checking whether its file description
 * contains "Trial", case-sensitively.
 */
using System;
using System.Linq;

using VSLangProj;
using System.Diagnostics;
using Telerik.VSX.Internal.ProjectManagement;


namespace Telerik.VSX.Internal.Helpers
{
    class TrialChecker
    {
        public static bool CheckTrial(string assemblyLoadInformation)
        {
            // The load string is first resolved through the shared factory, so a display name
            // becomes a file path by way of a reflection-only load.
            string path = AssemblyWrapFactory.Instance.GetAssembly(assemblyLoadInformation).PhysicalPath;
            return CheckIsFileTrial(path);
        }

        public static bool CheckIsFileTrial(string filePath)
        {
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(filePath);
            return info.FileDescription.Contains("Trial");
        }
    }
}
