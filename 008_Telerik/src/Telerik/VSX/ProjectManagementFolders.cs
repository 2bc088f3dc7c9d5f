using System.IO;

namespace Telerik.VSX
{
    /// <summary>
    /// The folders of a product's project management files. Only the web product's common
    /// project template folder is here yet.
    /// </summary>
    public class ProjectManagementFolders
    {
        public ProjectManagementFolders(string rootFolder)
        {
            this.CommonProjectTemplateFilesPath = Path.Combine(rootFolder, "CommonProjectTemplateFiles");
        }

        public string CommonProjectTemplateFilesPath { get; private set; }
    }
}
