/*
 * Runs as one project's wizard action. It reads its switch, name suffix and template path from the
 * arguments, has the open solution create the companion project from the template, then adds a
 * project reference to it through the VSLangProj object model. The name and reference steps are
 * virtual, so a subclass can change them.
 */
using System.IO;
using EnvDTE;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WizardEngine;
using Telerik.WizardFramework;
using VSLangProj;

namespace Telerik.VSX.Actions
{
    /// <summary>
    /// When ShouldAddComplimentaryProject is true, adds beside the project a companion project
    /// made from the template the ProjectTemplatePath argument names, named after the project plus
    /// the ProjectNameSuffix argument, and references it from the project.
    /// </summary>
    public class AddComplimentaryProjectAction : ProjectActionBase
    {
        public const string ShouldAddComplimentaryProjectKey = "ShouldAddComplimentaryProject";
        public const string ProjectTemplatePathKey = "ProjectTemplatePath";
        public const string ProjectNameSuffixKey = "ProjectNameSuffix";

        public override void Execute(WizardContext wizardContext, IPropertyDataDictionary arguments, IProjectWrap project)
        {
            // A false switch ends the action before any other argument is read.
            if (!this.GetPropertyValue<bool>(ShouldAddComplimentaryProjectKey, arguments))
            {
                return;
            }
            string name = this.GetComplimentaryProjectName(project, this.GetPropertyValue<string>(ProjectNameSuffixKey, arguments));
            // The companion goes in a sibling of the project's folder: project Shop in src\Shop
            // with suffix .Tests becomes Shop.Tests in src\Shop.Tests.
            string destination = Path.Combine(new DirectoryInfo(project.ProjectFolderPath).Parent.FullName, name);
            // Passing false for Exclusive adds the new project to the open solution instead of
            // replacing that solution.
            Project complimentaryProject = wizardContext.DTE.Solution.AddFromTemplate(this.GetPropertyValue<string>(ProjectTemplatePathKey, arguments), destination, name, false);
            this.AddReferenceInMainProject(project, complimentaryProject);
        }

        protected virtual string GetComplimentaryProjectName(IProjectWrap project, string projectNameSuffix)
        {
            return project.ProjectName + projectNameSuffix;
        }

        protected virtual void AddReferenceInMainProject(IProjectWrap project, Project complimentaryProject)
        {
            ((VSProject)project.DteProject.Object).References.AddProject(complimentaryProject);
        }
    }
}
