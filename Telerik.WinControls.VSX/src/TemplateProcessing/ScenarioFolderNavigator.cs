using System;
using Telerik.VSX.WizardEngine;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.WinControls.VSX.TemplateProcessing
{
    /// <summary>
    /// Navigates a scenario folder to a specified scenario file in one of its sub folders.
    /// </summary>
    public class ScenarioFolderNavigator
	{
		private IScenarioFolder folder;

        public ScenarioFolderNavigator(IScenarioFolder folder)
        {
        	if (folder == null)
        		throw new ArgumentNullException("folder");
        		
            this.folder = folder;        	
        }
        
        
        /// <summary>
        /// Returns a ScenarioDef object based on its path and name.
        /// </summary>
        /// <param name="scenarioPath">The name of the sub folder of the root folder that holds the scenario file.</param>
        /// <param name="scenarioName">The name of the scenario file to return.</param>
        /// <returns>IScenarioDef object of the needed scenario file or null, if the scenario file is not found.</returns>
        public IScenarioDef GetScenario(string scenarioPath, string scenarioName)
        {
            // Only direct subfolders of the root are searched; the match is not recursive.
            var subFolder = GetSubFolder(scenarioPath, folder);            
            if (subFolder == null)
                return null;
            
            // sub folder was found by its path
            foreach (var scenario in subFolder.Scenarios)
            {
                // Names are compared with ordinal, case-sensitive equality, and the first match is
                // returned.
                if (scenario.Name == scenarioName)
                    return scenario;
            }
            return null;
        }

        /// <summary>
        /// Returns the first direct subfolder whose name equals scenarioPath exactly, or null when
        /// none matches or the folder has no subfolders.
        /// </summary>
        private IScenarioFolder GetSubFolder(string scenarioPath, IScenarioFolder folder)
        {
            IScenarioFolder result = null;
            // searching the sub folder by its name
            foreach (var folderObj in folder.SubFolders)
            {
                if (folderObj.Name != scenarioPath)
                    continue;

                result = folderObj;
                break;
            }            

            return result;
        }

    }
}
