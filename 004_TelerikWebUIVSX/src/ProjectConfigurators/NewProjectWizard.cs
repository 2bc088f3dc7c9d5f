using System;
using System.Collections.Generic;
using EnvDTE;
using Microsoft.VisualStudio.TemplateWizard;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.Web.UI.VSX.ProjectConfigurators
{
    /// <summary>
    /// The wizard class of the product's project template: the template engine calls it before
    /// the project's files are written, to collect the wizard's data, and once the project is in
    /// the solution, to run the wizard's actions on it. A cancelled wizard creates no project.
    /// </summary>
    public sealed class NewProjectWizard : IWizard
    {
        private NewProjectConfigurator configurator;

        public void RunStarted(object automationObject, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[] customParams)
        {
            Version version = Version.Parse(replacementsDictionary["$targetframeworkversion$"]);
            var targetFramework = (TargetFramework)(version.Major * 10 + version.Minor);
            this.configurator = new NewProjectConfigurator((IServiceProvider)automationObject, targetFramework);
            if (!this.configurator.TryCollectData())
            {
                throw new WizardCancelledException();
            }
        }

        public void ProjectFinishedGenerating(Project project)
        {
            this.configurator.TryFinishProjectGeneration(project);
        }

        public bool ShouldAddProjectItem(string filePath)
        {
            return true;
        }

        public void ProjectItemFinishedGenerating(ProjectItem projectItem)
        {
        }

        public void BeforeOpeningFile(ProjectItem projectItem)
        {
        }

        public void RunFinished()
        {
        }
    }
}
