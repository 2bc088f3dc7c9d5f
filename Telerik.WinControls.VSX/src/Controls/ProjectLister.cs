using EnvDTE;
using Telerik.VSX.ProjectListing;
using Telerik.VSX.WizardEngine.Configuration;

namespace Telerik.WinControls.VSX.Controls
{
	/// <summary>
	/// Lists the solution's WinForms projects for the upgrade wizard's Net20 and Net40 pages.
	/// </summary>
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
