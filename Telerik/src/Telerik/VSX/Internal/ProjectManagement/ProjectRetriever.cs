using System;
using EnvDTE;

namespace Telerik.VSX.Internal.ProjectManagement
{
    public static class ProjectRetriever
    {
        /// <summary>
        /// The first of the active solution projects: the selected project, or the project that
        /// holds the selected item. Null for a null DTE or when nothing is selected.
        /// </summary>
        public static Project GetFirstSelectedProject(DTE dte)
        {
            if (dte == null)
            {
                return null;
            }

            var projects = dte.ActiveSolutionProjects as Array;
            if (projects == null || projects.Length == 0)
            {
                return null;
            }

            return projects.GetValue(0) as Project;
        }
    }
}
