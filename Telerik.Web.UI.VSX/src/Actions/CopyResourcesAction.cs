/*
 * Copies product resource folders from the installed product into a web project as a wizard action
 * step. Execute takes the main assembly's load information from the wizard arguments and, only
 * when it is a file path, uses that file's folder as the copy source. GetResourcesToCopy turns the
 * wizard's check-box options into a list of ProjectResourceInfo entries, and
 * ProjectResourceManager copies them. A load information value that is not a path leads to no
 * copying at all.
 */
using System.IO;
using System.Collections.Generic;

using Telerik.WizardFramework;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Actions;
using Telerik.VSX.WizardFramework;
using Telerik.VSX.Actions;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.Web.UI.VSX.ProjectConfigurators;
using Telerik.Web.UI.VSX.Helpers;

namespace Telerik.Web.UI.VSX.Actions
{
	class CopyResourcesAction : ProjectActionBase
	{
		public override void Execute(WizardContext wizardContext, IPropertyDataDictionary arguments, IProjectWrap project)
		{
            // Unsupported projects, as judged by ProjectWrap.IsSupportedProject, end the action
            // with nothing copied.
            if (!project.IsSupportedProject)
            {
                return;
            }

			object loadInformation = arguments["MainAssemblyLoadInformation"].Value;

			if (AssemblyWrap.IsPath((string)loadInformation))
			{
				string productInstallFolder = Path.GetDirectoryName((string)loadInformation);
				List<ProjectResourceInfo> resourcesToCopy = this.GetResourcesToCopy(arguments);

				ProjectResourceManager resourceManager = new ProjectResourceManager(wizardContext, project, productInstallFolder);
				resourceManager.CopyResources(resourcesToCopy);
			}
		}

		#region Helpers

        /// <summary>
        /// Options absent from arguments count as unchecked. Example: CopyRadSpellDictionaries,
        /// OnlyUpdateRadSpellDictionaries and ShouldUpdateSkins all true gives three entries in
        /// order. These are RadSpellDictionaries with Condition ExistingFiles, then Skins, then
        /// AppGlobalResources.
        /// </summary>
        protected virtual List<ProjectResourceInfo> GetResourcesToCopy(IPropertyDataDictionary arguments)
		{
			List<ProjectResourceInfo> resourcesToCopy = new List<ProjectResourceInfo>();

            if (this.IsOptionChecked("CopyRadSpellDictionaries", arguments))
			{
				ProjectResourceInfo radSpellDictionary = ProjectResourceInfo.RadSpellDictionaries;

                if (this.IsOptionChecked("OnlyUpdateRadSpellDictionaries", arguments))
				{
					radSpellDictionary.Condition = ResourceCopyStrategy.ExistingFiles;
				}

				resourcesToCopy.Add(radSpellDictionary);
			}

            if (this.IsOptionChecked("CopyRadCaptchaAudioFiles", arguments))
			{
				ProjectResourceInfo radCaptchaAudioFiles = ProjectResourceInfo.RadCaptchaAudioFiles;
				
                if (this.IsOptionChecked("OnlyUpdateRadCaptchaAudioFiles", arguments))
                { 
					radCaptchaAudioFiles.Condition = ResourceCopyStrategy.ExistingFiles;
				}

				resourcesToCopy.Add(radCaptchaAudioFiles);
			}

            if (this.IsOptionChecked("ShouldUpdateScripts", arguments))
            {
                ProjectResourceInfo scripts = ProjectResourceInfo.Scripts;
                // Scripts and Skins each get a marker file path, relative to the resource folder,
                // set as their CopyConditionFilePath.
                scripts.CopyConditionFilePath = @"Scripts\Common\Core.js";
                resourcesToCopy.Add(scripts);
            }
            if (this.IsOptionChecked("ShouldUpdateSkins", arguments))
            {
                ProjectResourceInfo skins = ProjectResourceInfo.Skins;
                skins.CopyConditionFilePath = @"Skins\Ajax.css";
                resourcesToCopy.Add(skins);
            }

			// AppGlobalResources is added on every call, whatever options are set.
			resourcesToCopy.Add(ProjectResourceInfo.AppGlobalResources);

			return resourcesToCopy;
		}

		private bool IsOptionChecked(string key, IPropertyDataDictionary arguments)
		{
			if (!arguments.ContainsKey(key))
				return false;

			// A present key must hold a bool; any other value type makes this cast throw
			// InvalidCastException.
			return (bool)arguments[key].Value;
		}

		#endregion
	}
}
