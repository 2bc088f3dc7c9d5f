using System.IO;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.Web.UI.VSX.Helpers
{
    //An object that checks whether all the soecified resources have been deployed within the specified project
    internal class ResourcesSeeker
    {
        /// <summary>
        /// Reports whether a resource folder exists in the project.
        /// </summary>
        private IProjectWrap project;

        public ResourcesSeeker(IProjectWrap project)
        {
            this.project = project;            
        }

        public bool CheckIfResourcesDeployed(string projectRelativePath)
        {
            //the path can be "App_GlobalResource", "Scripts" or "Skins"
            string projectResourcePhysicalPath = Path.Combine(project.ProjectFolderPath, projectRelativePath);
            // Only the folder's existence is checked, not the files inside it.
            bool result = Directory.Exists(projectResourcePhysicalPath); // e.g. check where the Scripts Folder is the project
            return result;
        }              
    }
}
