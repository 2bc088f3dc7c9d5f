using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.Web.UI.VSX.Helpers
{
    /// <summary>
    /// The two kinds of web project: a web site (a folder) and a web application (a project file).
    /// </summary>
    internal class WebProjectKind : ProjectKind
    {
        public static readonly WebProjectKind WebSite = new WebProjectKind();
        public static readonly WebProjectKind WebApplication = new WebProjectKind();

        private WebProjectKind()
        {
        }
    }
}
