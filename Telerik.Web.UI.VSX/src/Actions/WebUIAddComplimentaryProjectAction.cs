/*
 * Changes two steps of adding a companion project for web site projects and leaves every other
 * project kind to the base action. For a web site, the companion project is named after the site
 * folder plus the suffix. Its reference is added through the site's VSWebSite reference list.
 */
namespace Telerik.Web.UI.VSX.Actions
{
    using System.IO;
    using EnvDTE;
    using VsWebSite;
    using Telerik.VSX;
    using Telerik.VSX.Actions;
    using Telerik.VSX.Internal.ProjectManagement;
    using Telerik.Web.UI.VSX.Helpers;

    public class WebUIAddComplimentaryProjectAction : AddComplimentaryProjectAction
    {
        protected override string GetComplimentaryProjectName(IProjectWrap project, string projectNameSuffix)
        {
            if (project.ProjectKind == WebProjectKind.WebSite)
            {
                // Example: folder path C:\Sites\Shop with suffix Tests gives ShopTests.
                return new DirectoryInfo(project.ProjectFolderPath).Name + projectNameSuffix;
            }
            else
            {
                return base.GetComplimentaryProjectName(project, projectNameSuffix);
            }
        }

        protected override void AddReferenceInMainProject(IProjectWrap project, Project complimentaryroject)
        {
            if (project.ProjectKind == WebProjectKind.WebSite)
            {
                VSWebSite webSite = project.DteProject.Object as VSWebSite;
                webSite.References.AddFromProject(complimentaryroject);
            }
            else
            {
                base.AddReferenceInMainProject(project, complimentaryroject);
            }
        }
    }
}
