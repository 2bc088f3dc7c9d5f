/*
 * Registers a distribution's assemblies as toolbox items for one Visual Studio version. The
 * assembly list is the files directly in distributionPath that match the include pattern, minus
 * those matching the exclude pattern; each pattern is a '|'-separated list of wildcards. The
 * version of the first listed assembly sets the major and Q-minor part of every category name.
 * Each assembly goes to ToolboxInstaller.RegisterToolboxControl with a default category and a
 * formatter for category titles. When xamlControlsValue is set, the registry key returned for each
 * item also gets a string value of that name set to "1".
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using ToolboxItemFixer.Code.Tools;

namespace ToolboxItemFixer.Code.ActionSteps
{
    class ToolboxRegister
    {
        internal static void RegisterToolboxItems(string distributionPath, string productName, string includePattern, string excludePattern, string VSVersion, string targetFramework, string categorySuffix, string xamlControlsValue)
        {
            // .dll files from the subdirectory Shared wont be included in the toolbox
            var assemblies = GetFiles(includePattern, excludePattern, distributionPath);

            // The version stays null when no file matches; the loop below then runs zero times, so
            // it is never used.
            Version categoryAssemblyVersion = null;
            if (assemblies.Length != 0)
            {
                categoryAssemblyVersion = GetAssemblyVersion(assemblies[0].FullName);
            }

            foreach (var assemblyInfo in assemblies)
            {
                // The default category is the same for every assembly, since it depends only on
                // the product name, the suffix and the first assembly's version.
                var defaultItemsCategory = GetDefaultItemCategory(productName, categorySuffix, categoryAssemblyVersion);
                // The extensions' toolbox installer writes the same registration.
                string toolboxItemRelativeName = Telerik.VSX.Update.ToolboxInstaller.RegisterToolboxControl(VSVersion, assemblyInfo.FullName, defaultItemsCategory, targetFramework,
                    title => FormatItemCategory(title, categorySuffix, categoryAssemblyVersion));

                if (!String.IsNullOrEmpty(xamlControlsValue))
                {
                    RegistryKeysGenerator.SetStringValueToKeyInCurrentUser(toolboxItemRelativeName, xamlControlsValue, "1");
                }
            }
        }

        internal static Telerik.VSX.Internal.ProjectManagement.TargetFramework GetTargetFramework(string distributionDirectory, string includePattern, string excludePattern)
        {
            var files = GetFiles(includePattern, excludePattern, distributionDirectory);
            string assemblyFullName = AssemblyName.GetAssemblyName(files[0].FullName).FullName;
            var assemblyVersionFromInfo = new AssemblyName(assemblyFullName);

            var assemblyVersion = assemblyVersionFromInfo.Version;
            var targetFramework = (Telerik.VSX.Internal.ProjectManagement.TargetFramework)assemblyVersion.Revision;

            return targetFramework;
        }

        private static string FormatItemCategory(string categoryTitle, string categorySuffix, Version assemblyVersion)
        {
            if (!String.IsNullOrEmpty(categorySuffix))
            {
                // Example: title "Data", version 7.2 and suffix "X" give "Data 7 Q2 X"; with a
                // null or empty suffix the result is "Data 7 Q2".
                return string.Format("{0} {1} Q{2} {3}", categoryTitle, assemblyVersion.Major, assemblyVersion.Minor, categorySuffix);
            }

            return string.Format("{0} {1} Q{2}", categoryTitle, assemblyVersion.Major, assemblyVersion.Minor);
        }

        private static FileInfo[] GetFiles(string pattern, string filesPath)
        {
            // A pattern such as "*.dll|*.exe" becomes two searches whose results are concatenated,
            // so a file matching both wildcards appears twice.
            var includes = pattern.Split('|');
            var dir = new DirectoryInfo(filesPath);
            var files = includes.SelectMany(p => dir.GetFiles(p, SearchOption.TopDirectoryOnly)).ToArray();
            return files;
        }

        private static FileInfo[] GetFiles(string includePattern, string excludePattern, string filesPath)
        {
            var includedFiles = GetFiles(includePattern, filesPath);
            var excludedFiles = GetFiles(excludePattern, filesPath);

            var result = DifferenceFiles(includedFiles, excludedFiles);
            return result;
        }

        private static FileInfo[] DifferenceFiles(FileInfo[] includeFiles, FileInfo[] excludeFiles)
        {
            List<FileInfo> resultList = new List<FileInfo>();
            foreach (var iFile in includeFiles)
            {
                // Exclusion compares full paths, because FileInfo objects from separate searches
                // are distinct instances.
                if (!excludeFiles.Contains(iFile, new FileInfoEqualityComparer()))
                {
                    resultList.Add(iFile);
                }
            }

            return resultList.ToArray();
        }

        private static string GetDefaultItemCategory(string productName, string targetFrameworkSuffix, Version assemblyVersion)
        {
            string sufix = string.Empty;
            // Only null drops the suffix. Product "P", version 7.2 and suffix "X" give "P 7 Q2 X",
            // null gives "P 7 Q2", and an empty suffix leaves a trailing space.
            if (targetFrameworkSuffix != null)
            {
                sufix = " " + targetFrameworkSuffix;
            }
            string major = assemblyVersion.Major.ToString();
            string minor = assemblyVersion.Minor.ToString();

            string defaultItemFilter = string.Format("{0} {1} Q{2}{3}", productName, major, minor, sufix);
            return defaultItemFilter;
        }

        private static Version GetAssemblyVersion(string assemblyPath)
        {
            // GetAssemblyName reads the name from the file without loading the assembly; it throws
            // for a file that is not a managed assembly.
            string assemblyFullName = AssemblyName.GetAssemblyName(assemblyPath).FullName;
            var assemblyVersionFromInfo = new AssemblyName(assemblyFullName);

            var assemblyVersion = assemblyVersionFromInfo.Version;

            return assemblyVersion;
        }
    }
}
