/*
 * Supplies the Silverlight Helpers.ProjectSearcher that the base project lister uses to find
 * projects; a new searcher is created for the solution passed in.
 */
namespace Telerik.Windows.Silverlight.VSX.Controls
{
    using EnvDTE;

    using Telerik.VSX.ProjectListing;
    using Telerik.VSX.WizardEngine.Configuration;

    internal class ProjectLister : Telerik.VSX.Controls.ProjectLister
    {
        public ProjectLister(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
        }

        protected override ProjectSearcher CreateProjectSearcher(Solution solution)
        {
            ProjectSearcher result = new Helpers.ProjectSearcher(solution);
            return result;
        }
    }
}
