/*
 * Exposes a directory on disk as a scenario folder. Each immediate subdirectory holding a
 * ScenarioDefinition.xml becomes a deserialized scenario, and every other subdirectory becomes a
 * nested FileBasedScenarioFolder, so the tree is discovered one level at a time. Both lists are
 * filled on first access of SubFolders or Scenarios and then cached, so later changes on disk are
 * not seen by the same instance.
 */
using System.Collections.Generic;
using System.IO;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.VSX.WizardEngine.ScenarioManagement
{
    public class FileBasedScenarioFolder : IScenarioFolder
    {
        /// <summary>
        /// Set once the matching list has been filled, so a completed directory scan is not
        /// repeated.
        /// </summary>
        private bool subFoldersPopulated;
        private bool scenariosPopulated;
        private DirectoryInfo physicalFolder;
        private IList<IScenarioFolder> subFolders = new List<IScenarioFolder>();
        private IList<IScenarioDef> scenarios = new List<IScenarioDef>();

        /// <summary>
        /// Only wraps the path; the directory is not read until SubFolders or Scenarios is
        /// accessed.
        /// </summary>
        public FileBasedScenarioFolder(string folderPath)
        {
            this.physicalFolder = new DirectoryInfo(folderPath);
        }

        public string Name
        {
            get { return this.physicalFolder.Name; }
        }

        public string Path
        {
            get { return this.physicalFolder.FullName; }
        }

        public IList<IScenarioFolder> SubFolders
        {
            get
            {
                if (!this.subFoldersPopulated)
                {
                    this.PopulateSubFolders();
                }

                return this.subFolders;
            }
        }

        public IList<IScenarioDef> Scenarios
        {
            get
            {
                if (!this.scenariosPopulated)
                {
                    this.PopulateScenarios();
                }

                return this.scenarios;
            }
        }

        private void PopulateScenarios()
        {
            foreach (DirectoryInfo scenarioFolder in this.physicalFolder.GetDirectories())
            {
                if (this.CheckDirectoryIsScenarioDirectory(scenarioFolder))
                {
                    // The definition is loaded from the scenario directory, and SetBaseFolder
                    // gives it that directory's full path.
                    var scenarioDef = ScenarioDefinition.Deserialize(System.IO.Path.Combine(scenarioFolder.FullName, "ScenarioDefinition.xml"));
                    scenarioDef.SetBaseFolder(scenarioFolder.FullName);

                    this.scenarios.Add(scenarioDef);
                }
            }

            this.scenariosPopulated = true;
        }

        private void PopulateSubFolders()
        {
            foreach (DirectoryInfo scenarioFolder in this.physicalFolder.GetDirectories())
            {
                // This is the inverse of the test in PopulateScenarios, so each subdirectory lands
                // in exactly one of the two lists.
                if (!this.CheckDirectoryIsScenarioDirectory(scenarioFolder))
                {
                    this.subFolders.Add(new FileBasedScenarioFolder(scenarioFolder.FullName));
                }
            }

            this.subFoldersPopulated = true;
        }

        private bool CheckDirectoryIsScenarioDirectory(DirectoryInfo folder)
        {
            // Only the directory itself is searched, not its descendants, so a folder whose
            // definition file sits deeper is treated as a sub-folder.
            return folder.GetFiles("ScenarioDefinition.xml", SearchOption.TopDirectoryOnly).Length > 0;
        }
    }
}
