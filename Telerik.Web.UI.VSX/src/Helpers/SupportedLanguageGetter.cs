/*
 * Lists the languages a wizard may offer: both C# and Visual Basic for web site projects,
 * otherwise only the project's own language, as a new array on each call.
 */
using System.Collections.Generic;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.Web.UI.VSX.Helpers
{
    internal static class SupportedLanguageGetter
    {
        public static IList<ProjectLanguage> GetSupportedLanguages(IProjectWrap project)
        {
            if(project.ProjectKind == WebProjectKind.WebSite)
            {
                return new ProjectLanguage[] { ProjectLanguage.CSharp, ProjectLanguage.VisualBasic };
            }

            return new ProjectLanguage[] { project.ProjectLanguage };
        }
    }
}
