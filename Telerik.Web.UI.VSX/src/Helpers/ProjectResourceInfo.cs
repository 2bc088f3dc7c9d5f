/*
 * Describes one folder of resources to bring into a project. BinRelativePath, written as ..\Name,
 * points one folder above its base. ProjectRelativePath names the target inside the project, and
 * Condition holds the ResourceCopyStrategy. Each static preset builds a new instance on every
 * access, so changing one returned object does not alter later ones. CopyConditionFilePath is
 * never set here and stays null unless a caller assigns it.
 */
namespace Telerik.Web.UI.VSX.Helpers
{
    //holds information for a resource that needs to be added to the project - e.g. a site with a specific skin
    internal class ProjectResourceInfo
    {
        /// <summary>
        /// All properties stay null and Condition keeps the enum's default value until the caller
        /// sets them.
        /// </summary>
        public ProjectResourceInfo()
        {

        }

        //private tnstructor
        private ProjectResourceInfo(string binRelativePath, string projectRelativePath, string name) : this(binRelativePath, projectRelativePath, name, ResourceCopyStrategy.CopyEverything)
        {
         
        }

        private ProjectResourceInfo(string binRelativePath, string projectRelativePath, string name, ResourceCopyStrategy condition)
        {
            this.BinRelativePath = binRelativePath;
            this.ProjectRelativePath = projectRelativePath;
            this.Name = name;
            this.Condition = condition;
        }

        public string ProjectRelativePath
        {
            get;
            set;
        }

        public string BinRelativePath
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public ResourceCopyStrategy Condition
        {
            get;
            set;
        }

        public static ProjectResourceInfo RadSpellDictionaries
        {
            get
            {
                // Uses CopyEverything through the three-argument constructor; ..\App_Data\RadSpell
                // climbs one level from its base and then enters App_Data\RadSpell, the same path
                // as on the project side.
                return new ProjectResourceInfo("..\\App_Data\\RadSpell", "App_Data\\RadSpell", "RadSpell Dictionaries");
            }
        }

		public static ProjectResourceInfo RadCaptchaAudioFiles
        {
            get
            {
                return new ProjectResourceInfo("..\\App_Data\\RadCaptcha", "App_Data\\RadCaptcha", "RadCaptcha Audio");
            }
        }

        public static ProjectResourceInfo AppGlobalResources
        {
            get
            {
                return new ProjectResourceInfo("..\\App_GlobalResources", "App_GlobalResources", "App_GlobalResource", ResourceCopyStrategy.ExistingFiles);
            }
        }

        public static ProjectResourceInfo Scripts
        {
            get
            {
                return new ProjectResourceInfo("..\\Scripts", "Scripts", "non-embedded Scripts");
            }
        }

        public static ProjectResourceInfo Skins
        {
            get
            {
                // This preset and AppGlobalResources, with ExistingFiles, are the only presets
                // that do not use CopyEverything.
                return new ProjectResourceInfo("..\\Skins", "Skins", "non-embedded Skins", ResourceCopyStrategy.ExistingSubDirectories);
            }
        }

        public string CopyConditionFilePath
        {
            get;
            set;
        }
    }
}
