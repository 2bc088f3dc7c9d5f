using System;
using System.Collections.Generic;
using EnvDTE;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.VSX.ProjectListing
{
    /// <summary>
    /// Finds the solution's projects that use a product: supported projects that reference its
    /// main assembly. Each part says how to wrap a project and which reference is the main one.
    /// </summary>
    public abstract class ProjectSearcher
    {
        const string SolutionFolderKind = "{66A26720-8FB5-11D2-AA7E-00C04F688DDE}";

        readonly Solution solution;

        protected ProjectSearcher(Solution solution)
        {
            this.solution = solution;
        }

        protected Solution Solution
        {
            get { return this.solution; }
        }

        /// <summary>
        /// The product's projects, in solution order; projects inside solution folders count too.
        /// </summary>
        public virtual List<IProjectWrapUIComponents> GetProjects()
        {
            var result = new List<IProjectWrapUIComponents>();
            foreach (IProjectWrapUIComponents projectWrap in this.WrapProjects(this.GetSolutionProjects()))
            {
                if (projectWrap.IsSupportedProject && this.GetMainAssemblyReference(projectWrap) != null)
                {
                    result.Add(projectWrap);
                }
            }

            return result;
        }

        /// <summary>
        /// True when one of the product's projects targets any of the given frameworks.
        /// </summary>
        public bool CheckIfProjectsExist(params TargetFramework[] targetFrameworks)
        {
            return this.GetProjects().Exists(p => Array.IndexOf(targetFrameworks, p.TargetFramework) >= 0);
        }

        protected abstract IProjectWrapUIComponents GetProjectWrap(Project project);

        protected abstract ProjectAssemblyReferenceBase GetMainAssemblyReference(IProjectWrapUIComponents projectWrap);

        protected virtual List<IProjectWrapUIComponents> WrapProjects(List<Project> projects)
        {
            return projects.ConvertAll(this.GetProjectWrap);
        }

        List<Project> GetSolutionProjects()
        {
            var projects = new List<Project>();
            if (this.solution != null)
            {
                foreach (Project project in this.solution.Projects)
                {
                    AddProject(project, projects);
                }
            }

            return projects;
        }

        static void AddProject(Project project, List<Project> projects)
        {
            if (project == null)
            {
                return;
            }

            if (project.Kind != SolutionFolderKind)
            {
                projects.Add(project);
                return;
            }

            foreach (ProjectItem item in project.ProjectItems)
            {
                AddProject(item.SubProject, projects);
            }
        }
    }
}
