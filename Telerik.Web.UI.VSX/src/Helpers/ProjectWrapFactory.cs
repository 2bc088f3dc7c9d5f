/*
 * Provides one shared factory, created on the first read of Instance, whose creator delegate
 * builds a new ProjectWrap around each EnvDTE project the base class passes to it.
 */
using Telerik.VSX.Internal.ProjectManagement;
using EnvDTE;

namespace Telerik.Web.UI.VSX.Helpers
{
    internal class ProjectWrapFactory : ProjectWrapFactoryBase<ProjectWrap>
    {
        private static ProjectWrapFactory instance;
        private static ProjectWrapCreator<ProjectWrap> createWizardProject = (p) => new ProjectWrap(p);

        private ProjectWrapFactory()
            : base(createWizardProject)
        {
        }

        public static ProjectWrapFactory Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ProjectWrapFactory();
                }
                return instance;
            }
        }
    }
}
