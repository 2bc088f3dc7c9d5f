/*
 * Supplies web-specific configuration: it picks the framework-specific project template folder and
 * creates the web user settings object for the base configuration.
 */
namespace Telerik.Web.UI.VSX
{
    using System.IO;
    using Telerik.VSX;
    using Telerik.VSX.Internal.ProjectManagement;
    using Telerik.VSX.UserSettings;
    using Telerik.Web.UI.VSX.UserSettings;

    internal class WebConfiguration: ConfigurationBase
    {
        public string GetFrameworkSpecificProjectTemplateFolder(TargetFramework targetFramework)
        {
            string frameworkSpecificFolderName = null;
            // Net40 and Net45 share the Net40 folder, Net35 has its own folder, and any other
            // framework falls back to Net20. For example, Net45 yields
            // CommonProjectTemplateFilesPath\Net40.
            if (targetFramework == TargetFramework.Net40 || targetFramework == TargetFramework.Net45)
            {
                frameworkSpecificFolderName = "Net40";
            }
            else if (targetFramework == TargetFramework.Net35)
            {
                frameworkSpecificFolderName = "Net35";
            }
            else
            {
                frameworkSpecificFolderName = "Net20";
            }

            var result=Path.Combine(ProjectManagementFolders.CommonProjectTemplateFilesPath, frameworkSpecificFolderName);

            return result;
        }

        protected override GeneralUserSettings CreateUserSettings()
        {
            // Overrides the base factory with the web UserSettings type.
            return new Telerik.Web.UI.VSX.UserSettings.UserSettings();
        }
    }
}
