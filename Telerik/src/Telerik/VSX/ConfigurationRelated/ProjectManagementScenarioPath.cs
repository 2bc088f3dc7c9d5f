/*
 * Combines a project-management folder with a specific subfolder, and gives the
 * ScenarioDefinition.xml path inside that folder.
 */
using System.IO;

namespace Telerik.VSX.ConfigurationRelated
{
    public class ProjectManagementScenarioPath
    {
        public ProjectManagementScenarioPath(string projectManagementFolder, string specificFolderName)
        {
            this.Folder = Path.Combine(projectManagementFolder, specificFolderName);
            this.ScenarioDescriptionFile = Path.Combine(this.Folder, "ScenarioDefinition.xml");
        }

        public string Folder { get; protected set; }

        public string ScenarioDescriptionFile { get; protected set; }
    }
}
