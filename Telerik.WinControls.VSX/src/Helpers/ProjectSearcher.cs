/*
 * Finds Telerik WinForms projects in a solution. Projects are wrapped through the shared WinForms
 * factory, and the main reference is identified by the Telerik.WinControls assembly name.
 */
using EnvDTE;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.ProjectListing;
using Telerik.WinControls.VSX.Helpers;

namespace Telerik.WinControls.VSX.Helpers
{        
    /// <summary>
    /// Uses the WinForms-specific project wrap factory.
    /// </summary>
    internal class ProjectSearcher : Telerik.VSX.ProjectListing.ProjectSearcher
    {        
        public ProjectSearcher(Solution solution) : base(solution)
        {
        }

        protected override IProjectWrapUIComponents GetProjectWrap(Project project)
        {
            // Uses the factory singleton rather than constructing a ProjectWrap directly.
            return ProjectWrapFactory.Instance.GetForProject(project);
        }

        protected override ProjectAssemblyReferenceBase GetMainAssemblyReference(IProjectWrapUIComponents projectWrap)
        {
            return projectWrap.GetAssemblyReference("Telerik.WinControls");
        }
    }
}
