/*
 * Tells whether a process's main module file version starts with the given text. "10.0" matches
 * "10.0.30319.1", and so does "1", because only a prefix is compared.
 */
using System;
using System.Diagnostics;

namespace ToolboxItemFixer.Code.Tools
{
    public class VisualStudioVersionIdentifier
    {
        public bool CheckProcessVisualStudioOfVersion(Process process, string searchedVersion)
        {
            var fileVersion = process.MainModule.FileVersionInfo.FileVersion;
            if (fileVersion.StartsWith(searchedVersion))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
