/*
 * Overrides the base project lister's factory so that it searches the given solution with the
 * Helpers.ProjectSearcher defined alongside this class.
 */
using EnvDTE;
using Telerik.VSX.ProjectListing;
using Telerik.VSX.WizardEngine.Configuration;

namespace Telerik.Web.UI.VSX.Controls
{
	internal class ProjectLister : Telerik.VSX.Controls.ProjectLister
	{
		public ProjectLister(FieldInfo fieldInfo) : base(fieldInfo)
		{ }

		protected override ProjectSearcher CreateProjectSearcher(Solution solution)
		{
			return new Helpers.ProjectSearcher(solution);
		}
	}
}
