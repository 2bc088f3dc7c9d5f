using System.IO;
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
        /// No file states where the scenario and template folders lie; they are taken to be in a
        /// ProjectManagement folder beside the product's assembly.
        /// </summary>
        public ProjectManagementFolders ProjectManagementFolders
        {
            get { return new ProjectManagementFolders(Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), "ProjectManagement")); }
        }

        /// <summary>
        /// The root of the item scenario library (one sub-folder a category, in it one folder a
        /// scenario with its ScenarioDefinition.xml and template files), taken to be a
        /// ControlScenarios folder beside the product's assembly.
        /// </summary>
        public string ControlScenariosFolderPath
        {
            get { return Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), "ControlScenarios"); }
        }

        protected abstract GeneralUserSettings CreateUserSettings();
    }
}
