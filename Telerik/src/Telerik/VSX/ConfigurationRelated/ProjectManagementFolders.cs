using System.IO;

namespace Telerik.VSX.ConfigurationRelated
{
    /// <summary>
    /// The folders of a product's project management files: one scenario folder for each project
    /// wizard and the toolbox wizard, and the web product's common project template folder.
    /// </summary>
    public class ProjectManagementFolders
    {
        public ProjectManagementFolders(string rootFolder)
        {
            this.CommonProjectTemplateFilesPath = Path.Combine(rootFolder, "CommonProjectTemplateFiles");
            this.Configure = new ProjectManagementScenarioPath(rootFolder, "Configure");
            this.Convert = new ProjectManagementScenarioPath(rootFolder, "Convert");
            this.Upgrade = new ProjectManagementScenarioPath(rootFolder, "Upgrade");
            this.NewProject = new ProjectManagementScenarioPath(rootFolder, "NewProject");
            this.ConfigureToolbox = new ProjectManagementScenarioPath(rootFolder, "ConfigureToolbox");
        }

        public string CommonProjectTemplateFilesPath { get; private set; }

        public ProjectManagementScenarioPath Configure { get; private set; }

        public ProjectManagementScenarioPath Convert { get; private set; }

        public ProjectManagementScenarioPath Upgrade { get; private set; }

        public ProjectManagementScenarioPath NewProject { get; private set; }

        public ProjectManagementScenarioPath ConfigureToolbox { get; private set; }
    }
}
