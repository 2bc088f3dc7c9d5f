/*
 * Builds an in-memory tree of a DTE project's folders and files: FromProject makes the root node,
 * and InitProjectDirectories walks the project items recursively, turning each item into a file or
 * a subdirectory through ProjectItemConverter.
 */
using System.Collections.Generic;
using System.IO;
using EnvDTE;

namespace Telerik.Web.UI.VSX.Forms
{
    public class ProjectDirectory
    {
        private List<ProjectDirectory> projectDirectories;
        private List<ProjectFile> projectFiles;
        private string name;

        public ProjectDirectory(string name)
        {
            this.name = name;
            this.projectDirectories = new List<ProjectDirectory>();
            this.projectFiles = new List<ProjectFile>();
        }

        public List<ProjectDirectory> ProjectDirectories
        {
            get { return projectDirectories; }
        }

        public List<ProjectFile> ProjectFiles
        {
            get { return projectFiles; }
        }

        public string Name
        {
            get { return name; }
        }

        public static ProjectDirectory FromProject(Project project)
        {
            string name = project.Name;

            // If the project name is the path of an existing directory, only its last segment is
            // kept, e.g. C:\Sites\Shop becomes Shop; a relative name is checked against the
            // process's current directory.
            if (Directory.Exists(name))
            {
                name = new DirectoryInfo(name).Name;
            }

            ProjectDirectory root = new ProjectDirectory(name);
            InitProjectDirectories(root, project.ProjectItems);

            return root;
        }

        internal static void InitProjectDirectories(ProjectDirectory directory, ProjectItems projectItems)
        {
            foreach (ProjectItem item in projectItems)
            {
                // An item is tried as a file first and only tried as a directory when that yields
                // null, so an item that converts to neither is dropped.
                ProjectItemConverter converter = new ProjectItemConverter(item);
                ProjectFile file = converter.ToProjectFile();
                if (file != null)
                {
                    directory.ProjectFiles.Add(file);
                }
                else
                {
                    ProjectDirectory projectDir = converter.ToProjectDirectory();
                    if (projectDir != null)
                    {
                        directory.ProjectDirectories.Add(projectDir);

                        // Children are walked only under directory items, so any items nested
                        // under a file item are not part of the tree.
                        if (item.ProjectItems != null && item.ProjectItems.Count != 0)
                        {
                            InitProjectDirectories(projectDir, item.ProjectItems);
                        }
                    }
                }
            }
        }
    }
}
