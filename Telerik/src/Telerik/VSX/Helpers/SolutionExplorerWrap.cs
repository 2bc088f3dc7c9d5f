using EnvDTE;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.VSX.Helpers
{
    /// <summary>
    /// What is selected in the Solution Explorer.
    /// </summary>
    public class SolutionExplorerWrap
    {
        readonly DTE dte;

        public SolutionExplorerWrap(DTE dte)
        {
            this.dte = dte;
        }

        /// <summary>
        /// True when a file or folder of a project is selected, not a project node.
        /// </summary>
        public bool ProjectItemSelected
        {
            get { return this.SelectedProjectItem != null; }
        }

        /// <summary>
        /// The first selected item that is a file or folder, or null.
        /// </summary>
        public ProjectItemWrap SelectedProjectItem
        {
            get
            {
                foreach (SelectedItem item in this.dte.SelectedItems)
                {
                    if (item.ProjectItem != null)
                    {
                        return new ProjectItemWrap(item.ProjectItem);
                    }
                }

                return null;
            }
        }
    }

    public class ProjectItemWrap
    {
        readonly ProjectItem projectItem;

        public ProjectItemWrap(ProjectItem projectItem)
        {
            this.projectItem = projectItem;
        }

        public ProjectItem DteProjectItem
        {
            get { return this.projectItem; }
        }

        /// <summary>
        /// The item's path below its project folder, without leading or trailing separator, e.g.
        /// "App_Code\Helper.cs" or "Pages\App_LocalResources". Empty when the item lies outside the
        /// project folder.
        /// </summary>
        public string RelativePath
        {
            get
            {
                var projectFolder = ProjectWrapBase.GetProjectProperty(this.projectItem.ContainingProject, "FullPath") as string;
                var itemPath = this.projectItem.get_FileNames(1);
                if (string.IsNullOrEmpty(projectFolder) || string.IsNullOrEmpty(itemPath) || !itemPath.StartsWith(projectFolder, System.StringComparison.OrdinalIgnoreCase))
                {
                    return string.Empty;
                }

                char[] separators = { System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar };
                return itemPath.Substring(projectFolder.Length).Trim(separators);
            }
        }
    }
}
