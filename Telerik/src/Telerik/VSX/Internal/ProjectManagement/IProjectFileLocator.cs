/*
 * Declares lookups between file paths and project items: containing folders, items by relative
 * path, and item names and paths.
 */
using System.Collections.Generic;
using EnvDTE;

namespace Telerik.VSX.Internal.ProjectManagement
{
    interface IProjectFileLocator
    {
        string GetProjectRelativeContainingDir(string fullPath);
        ProjectItem GetProjectItemForPath(string relativePath);
        IList<string> GetProjectItemNames(string localPath);
        IList<string> GetProjectItemPaths(string projectItemName);
    }
}
