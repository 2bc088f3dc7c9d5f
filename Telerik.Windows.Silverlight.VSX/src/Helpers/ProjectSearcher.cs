/*
 * Specializes the solution project search for Silverlight: projects are wrapped through the shared
 * factory, and each project's main reference is looked up by the Silverlight main assembly name.
 */
using EnvDTE;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX;

namespace Telerik.Windows.Silverlight.VSX.Helpers
{
	internal class ProjectSearcher : Telerik.VSX.ProjectListing.ProjectSearcher
	{
		public ProjectSearcher(Solution solution)
			: base(solution)
		{
		}

		protected override IProjectWrapUIComponents GetProjectWrap(Project project)
		{			
			return ProjectWrapFactory.Instance.GetForProject(project);
		}

		protected override ProjectAssemblyReferenceBase GetMainAssemblyReference(IProjectWrapUIComponents projectWrap)
		{
			// Casts to IProjectWrap, so the wrap returned by GetProjectWrap must implement that
			// interface.
			return ((IProjectWrap)projectWrap).GetAssemblyReference(ConfigurationConstants.SilverlightAssemblyName);
		}
	}
}
