using System.IO;
using Telerik.VSX.UserSettings;

namespace Telerik.VSX
{
    /// <summary>
    /// A product's configuration. Only what installed-suite discovery needs is here yet: the
    /// product's user settings and, for the web product, its project management folders.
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

        protected abstract GeneralUserSettings CreateUserSettings();
    }
}
