/*
 * Lists the solution's projects for Telerik.Web.UI, wrapping each through ProjectWrapFactory and
 * using its Telerik.Web.UI reference as the main assembly reference. WrapProjects drops every
 * project that ProjectWrap.CheckIsSitefinityProject flags, meaning any project referencing
 * Telerik.Sitefinity.
 */
using System.Collections.Generic;

using VSLangProj;
using EnvDTE;
using Telerik.VSX.Internal.ProjectManagement;   

namespace Telerik.Web.UI.VSX.Helpers
{
    internal class ProjectSearcher : Telerik.VSX.ProjectListing.ProjectSearcher
    {
        public ProjectSearcher(Solution solution) : base(solution) {}

        protected override IProjectWrapUIComponents GetProjectWrap(Project project)
        {
            return ProjectWrapFactory.Instance.GetForProject(project);
        }

		protected override ProjectAssemblyReferenceBase GetMainAssemblyReference(IProjectWrapUIComponents projectWrap)
		{
			return projectWrap.GetAssemblyReference("Telerik.Web.UI");
		}

        protected override List<IProjectWrapUIComponents> WrapProjects(List<Project> projects) 
		{
			List<IProjectWrapUIComponents> wrappedProjects = new List<IProjectWrapUIComponents>();
			IProjectWrapUIComponents projectWrap;

			foreach (Project project in projects)
			{
                projectWrap = this.GetProjectWrap(project);
                // Skipped projects never reach the returned list; the rest keep their input order.
                if (!ProjectWrap.CheckIsSitefinityProject(projectWrap))
                {
                    wrappedProjects.Add(projectWrap);
                }
			}

			return wrappedProjects;
        }
        
    }
}
