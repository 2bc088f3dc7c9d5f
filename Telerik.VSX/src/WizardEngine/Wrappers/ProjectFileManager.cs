using System.IO;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.ProjectConfiguration;
using Telerik.VSX.WizardEngine.Helpers;

namespace Telerik.VSX.WizardEngine.Wrappers
{
    /// <summary>
    /// Copies a folder's files into a folder of a project, each checked out of source control,
    /// written and added to the project, and logged (one success, or one warning for a file that
    /// can't be written). Folders are given relative to the project folder, e.g.
    /// "App_Data\RadSpell". A source folder that is missing throws DirectoryNotFoundException.
    /// </summary>
    public interface IProjectFileManager
    {
        bool ProjectFileExists(string projectRelativePath);

        bool ProjectDirectoryExists(string projectRelativePath);

        /// <summary>
        /// Copies every file of the source folder and its subfolders.
        /// </summary>
        void CopyDirectoryContents(string sourceFolder, string projectRelativeFolder);

        /// <summary>
        /// Copies, from the source folder and its subfolders, only the files the project has.
        /// </summary>
        void UpdateDirectoryContents(string sourceFolder, string projectRelativeFolder);

        /// <summary>
        /// Copies every file of each subfolder of the source folder that the project folder has
        /// too, and, with copyRootFiles, the files directly in the source folder.
        /// </summary>
        void CopyExistingSubDirectories(string sourceFolder, string projectRelativeFolder, bool copyRootFiles);
    }

    public class ProjectFileManager : IProjectFileManager
    {
        private const string FileLogTitle = "File";

        private readonly IProjectWrap project;
        private readonly LogService logService;

        public ProjectFileManager(IProjectWrap project, LogService logService)
        {
            this.project = project;
            this.logService = logService;
        }

        public bool ProjectFileExists(string projectRelativePath)
        {
            return File.Exists(this.GetProjectPath(projectRelativePath));
        }

        public bool ProjectDirectoryExists(string projectRelativePath)
        {
            return Directory.Exists(this.GetProjectPath(projectRelativePath));
        }

        public void CopyDirectoryContents(string sourceFolder, string projectRelativeFolder)
        {
            this.CopyFiles(sourceFolder, this.GetProjectPath(projectRelativeFolder), true, false);
        }

        public void UpdateDirectoryContents(string sourceFolder, string projectRelativeFolder)
        {
            this.CopyFiles(sourceFolder, this.GetProjectPath(projectRelativeFolder), true, true);
        }

        public void CopyExistingSubDirectories(string sourceFolder, string projectRelativeFolder, bool copyRootFiles)
        {
            string targetFolder = this.GetProjectPath(projectRelativeFolder);
            if (copyRootFiles)
            {
                this.CopyFiles(sourceFolder, targetFolder, false, false);
            }

            foreach (string sourceSubfolder in Directory.GetDirectories(GetFullPath(sourceFolder)))
            {
                string targetSubfolder = Path.Combine(targetFolder, Path.GetFileName(sourceSubfolder));
                if (Directory.Exists(targetSubfolder))
                {
                    this.CopyFiles(sourceSubfolder, targetSubfolder, true, false);
                }
            }
        }

        private void CopyFiles(string sourceFolder, string targetFolder, bool recursive, bool existingOnly)
        {
            sourceFolder = GetFullPath(sourceFolder);
            foreach (string sourceFile in Directory.GetFiles(sourceFolder, "*", recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
            {
                string targetFile = Path.Combine(targetFolder, sourceFile.Substring(sourceFolder.TrimEnd(Path.DirectorySeparatorChar).Length + 1));
                if (!existingOnly || File.Exists(targetFile))
                {
                    this.CopyFile(sourceFile, targetFile);
                }
            }
        }

        private void CopyFile(string sourceFile, string targetFile)
        {
            string relativePath = targetFile.Substring(this.project.ProjectFolderPath.Length).TrimStart(Path.DirectorySeparatorChar);
            try
            {
                new ProjectItemSccOperator(this.project.DteProject.DTE.SourceControl).EnsureItemCheckedOut(targetFile);
                Directory.CreateDirectory(Path.GetDirectoryName(targetFile));
                File.Copy(sourceFile, targetFile, true);
                this.project.DteProject.ProjectItems.AddFromFile(targetFile);
                this.logService.Success(this.project.ProjectName, FileLogTitle, relativePath);
            }
            catch (IOException e)
            {
                this.logService.Warning(this.project.ProjectName, FileLogTitle, relativePath + ": " + e.Message);
            }
        }

        /// <summary>
        /// The full path below the project folder; the relative path's separators may be Windows'.
        /// </summary>
        private string GetProjectPath(string projectRelativePath)
        {
            return Path.Combine(this.project.ProjectFolderPath, projectRelativePath.Replace('\\', Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// A source folder such as "...\Bin40\..\Skins" without its "..".
        /// </summary>
        private static string GetFullPath(string path)
        {
            return Path.GetFullPath(path.Replace('\\', Path.DirectorySeparatorChar));
        }
    }
}
