using System.IO;
using Telerik.VSX.WizardEngine;

namespace Telerik.VSX.TextTemplating
{
    /// <summary>
    /// Writes an unfolded file into the folder the user selected and adds it to the project, as
    /// Visual Studio adds an existing file.
    /// </summary>
    public class ProjectFileCreator
    {
        private WizardContext context;
        private string selectedFolder;

        public ProjectFileCreator(WizardContext context, string selectedFolder)
        {
            this.context = context;
            this.selectedFolder = selectedFolder;
        }

        protected WizardContext Context
        {
            get
            {
                return this.context;
            }
        }

        /// <summary>
        /// An existing file of the same path is overwritten.
        /// </summary>
        public void CreateFile(string fileName, string content)
        {
            string filePath = this.GetFilePath(fileName);
            Directory.CreateDirectory(Path.GetDirectoryName(filePath));
            File.WriteAllText(filePath, content);

            this.Context.Project.DteProject.ProjectItems.AddFromFile(filePath);
        }

        /// <summary>
        /// Where the file goes: by its name, e.g. "Forms\Orders.cs", below the selected folder.
        /// </summary>
        protected virtual string GetFilePath(string fileName)
        {
            return Path.Combine(this.selectedFolder, fileName);
        }
    }
}
