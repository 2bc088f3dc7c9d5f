/*
 * Decides where generated files are written in a web project. In a web site project, code files
 * that are not page code-behind go into App_Code under the project root. Files whose first path
 * segment is an ASP.NET special folder go directly under the project root. Every other file is
 * resolved by the base creator.
 */
using System.IO;
using Telerik.Web.UI.VSX.Helpers;
using Telerik.VSX.TextTemplating;
using Telerik.VSX.WizardEngine;
namespace Telerik.Web.UI.VSX.TemplateProcessing
{
    internal class WebProjectFileCreator : ProjectFileCreator
    {
        private const string AppCodeFolderName = "App_Code";
        private string projectPath;
        public WebProjectFileCreator(WizardContext context, string selectedFolder)
            : base(context, selectedFolder)
        {
        }
        protected bool IsWebSite
        {
            get
            {
                return Context.Project.ProjectKind == WebProjectKind.WebSite;
            }
        }
        private string ProjectPath
        {
            get
            {
                // The folder path is read once and cached, so later changes to the project's
                // folder are not seen.
                if (this.projectPath == null)
                {
                    this.projectPath = Context.Project.ProjectFolderPath;
                }
                return projectPath;
            }
        }
        protected override string GetFilePath(string fileName)
        {
            if (CheckShouldMoveFileUnderAppCode(fileName))
            {
                string appCodeFolder = Path.Combine(ProjectPath, AppCodeFolderName);
                return Path.Combine(appCodeFolder, fileName);
            }
            // The text before the first separator is the top folder: App_Data\x.xml gives
            // App_Data. A bare file name leaves folder empty.
            string folder = string.Empty;
            if (fileName.Contains(Path.DirectorySeparatorChar + ""))
            {
                folder = fileName.Substring(0, fileName.IndexOf(Path.DirectorySeparatorChar));
            }
            if (AspNetSpecialFolders.IsSpecialFolder(folder))
            {
                return Path.Combine(ProjectPath, fileName);
            }
            return base.GetFilePath(fileName);
        }
        private bool CheckShouldMoveFileUnderAppCode(string filePath)
        {
            if (!IsWebSite)
            {
                return false;
            }
            // A file counts as code when its name ends in cs or vb, compared without regard to
            // case.
            if (!(filePath.EndsWith("vb", System.StringComparison.InvariantCultureIgnoreCase) ||
                  filePath.EndsWith("cs", System.StringComparison.InvariantCultureIgnoreCase)))
            {
                return false;
            }
            // Checks the second-to-last extension. For Default.aspx.cs the part is .aspx, so the
            // code-behind stays beside its page. Helper.cs has no earlier dot, so it goes to
            // App_Code.
            int index = filePath.LastIndexOf('.');
            int prevIndex = filePath.Substring(0, index).LastIndexOf('.');
            if (prevIndex != -1)
            {
                string part = filePath.Substring(prevIndex, index - prevIndex);
                if (part == ".aspx" || part == ".ascx")
                {
                    return false;
                }
            }
            return true;
        }
    }
}
