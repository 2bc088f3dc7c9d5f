using System.IO;
using Telerik.VSX.ConfigurationRelated;
using Telerik.VSX.UserSettings;

namespace Telerik.VSX
{
    /// <summary>
    /// A product's configuration: the product's user settings, its project management folders and
    /// its item scenario library.
    /// </summary>
    public abstract class ConfigurationBase
    {
        /// <summary>
        /// The path of the assembly the user last browsed to, from the product's user settings.
        /// </summary>
        public string LastSelectedMiscAssembly
        {
            get { return this.CreateUserSettings().LastSelectedMiscAssembly; }
        }

        /// <summary>
        /// The product's user settings.
        /// </summary>
        public GeneralUserSettings UserSettings
        {
            get { return this.CreateUserSettings(); }
        }

        /// <summary>
        /// No file states where the scenario and template folders lie; they are taken to be in a
        /// ProjectManagement folder of the product's data folder.
        /// </summary>
        public ProjectManagementFolders ProjectManagementFolders
        {
            get { return new ProjectManagementFolders(Path.Combine(this.DataFolder, "ProjectManagement")); }
        }

        /// <summary>
        /// The root of the item scenario library (one sub-folder a category, in it one folder a
        /// scenario with its ScenarioDefinition.xml and template files), taken to be a
        /// ControlScenarios folder of the product's data folder.
        /// </summary>
        public string ControlScenariosFolderPath
        {
            get { return Path.Combine(this.DataFolder, "ControlScenarios"); }
        }

        /// <summary>
        /// The folder named after the product's assembly, beside it: products installed side by
        /// side keep their data apart.
        /// </summary>
        private string DataFolder
        {
            get { return Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), this.GetType().Assembly.GetName().Name); }
        }

        protected abstract GeneralUserSettings CreateUserSettings();
    }
}
