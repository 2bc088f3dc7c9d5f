using EnvDTE;

namespace Telerik.VSX.Internal.ProjectManagement
{
    /// <summary>
    /// Wraps EnvDTE projects in a part's ProjectWrap through the creator the part passes in. Every
    /// call makes a new wrapper, so values a wrapper caches never outlive one use.
    /// </summary>
    abstract class ProjectWrapFactoryBase<TWizardProject> where TWizardProject : class, IProjectWrap
    {
        readonly ProjectWrapCreator<TWizardProject> createWizardProject;

        protected ProjectWrapFactoryBase(ProjectWrapCreator<TWizardProject> createWizardProject)
        {
            this.createWizardProject = createWizardProject;
        }

        /// <summary>
        /// Null for a null project.
        /// </summary>
        public TWizardProject GetForProject(Project project)
        {
            if (project == null)
            {
                return null;
            }

            return this.createWizardProject(project);
        }

        /// <summary>
        /// The wrapper of the first selected project, or null when the provider has no DTE or
        /// nothing is selected.
        /// </summary>
        public TWizardProject GetForFirstSelectedProject(System.IServiceProvider serviceProvider)
        {
            if (serviceProvider == null)
            {
                return null;
            }

            return this.GetForFirstSelectedProject(serviceProvider.GetService(typeof(DTE)) as DTE);
        }

        public TWizardProject GetForFirstSelectedProject(DTE dte)
        {
            return this.GetForProject(ProjectRetriever.GetFirstSelectedProject(dte));
        }
    }
}
