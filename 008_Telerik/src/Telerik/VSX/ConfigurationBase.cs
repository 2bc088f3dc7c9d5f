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
        /// ProjectManagement folder of the product's folder.
        /// </summary>
        public ProjectManagementFolders ProjectManagementFolders
        {
            get { return new ProjectManagementFolders(Path.Combine(this.ProductFolderPath, "ProjectManagement")); }
        }

        /// <summary>
        /// The root of the item scenario library (one sub-folder a category, in it one folder a
        /// scenario with its ScenarioDefinition.xml and template files), taken to be a
        /// ControlScenarios folder of the product's folder.
        /// </summary>
        public string ControlScenariosFolderPath
        {
            get { return Path.Combine(this.ProductFolderPath, "ControlScenarios"); }
        }

        /// <summary>
        /// The product's folder: one named after the product's assembly, beside it, so that products
        /// built into one folder (as for the tests) keep their scenarios apart.
        /// </summary>
        private string ProductFolderPath
        {
            get { return Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), this.GetType().Assembly.GetName().Name); }
        }

        protected abstract GeneralUserSettings CreateUserSettings();
    }
}
