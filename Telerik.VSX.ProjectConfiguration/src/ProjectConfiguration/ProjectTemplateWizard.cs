using System;
using System.Collections.Generic;
using EnvDTE;
using Microsoft.VisualStudio.TemplateWizard;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.VSX.ProjectConfiguration
{
    /// <summary>
    /// The wizard class of a product's project template: the template engine calls it before the
    /// project's files are written, to collect the wizard's data, and once the project is in the
    /// solution, to run the wizard's actions on it. A cancelled wizard creates no project.
    /// </summary>
    public abstract class ProjectTemplateWizard : IWizard
    {
        private DiscontinuousProjectConfiguration configurator;

        public void RunStarted(object automationObject, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[] customParams)
        {
            TargetFramework targetFramework = this.GetTargetFramework(Version.Parse(replacementsDictionary["$targetframeworkversion$"]));
            this.configurator = this.CreateConfigurator((IServiceProvider)automationObject, targetFramework);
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

        /// <summary>
        /// The template's target framework version as the enum counts it: the version times ten.
        /// </summary>
        protected virtual TargetFramework GetTargetFramework(Version version)
        {
            return (TargetFramework)(version.Major * 10 + version.Minor);
        }

        /// <summary>
        /// The product's new-project configuration.
        /// </summary>
        protected abstract DiscontinuousProjectConfiguration CreateConfigurator(IServiceProvider serviceProvider, TargetFramework targetFramework);
    }
}
