/*
 * Tells the shared project search how to wrap each EnvDTE project and which assembly reference to
 * treat as the main one. Wrappers come from the ProjectWrapFactory singleton.
 */
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.Helpers;

namespace Telerik.Windows.WPF.VSX.Helpers
{
    class ProjectSearcher : Telerik.VSX.ProjectListing.ProjectSearcher
    {
        public ProjectSearcher(EnvDTE.Solution solution)
            :base (solution)
        {
        }

        protected override IProjectWrapUIComponents GetProjectWrap(EnvDTE.Project project)
        {
            return ProjectWrapFactory.Instance.GetForProject(project);
        }

        protected override ProjectAssemblyReferenceBase GetMainAssemblyReference(IProjectWrapUIComponents projectWrap)
        {
            // The lookup uses the simple assembly name, with no version or file extension.
            return projectWrap.GetAssemblyReference("Telerik.Windows.Controls");
        }
    }
}
