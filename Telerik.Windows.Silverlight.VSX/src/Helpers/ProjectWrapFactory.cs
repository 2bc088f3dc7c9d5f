/*
 * Provides one shared factory that wraps EnvDTE projects in the Silverlight ProjectWrap; the
 * instance is created on first access to Instance and reused, and the private constructor keeps
 * other code from creating more.
 */
namespace Telerik.Windows.Silverlight.VSX.Helpers
{
    using EnvDTE;

    using Telerik.VSX.Internal.ProjectManagement;

    internal class ProjectWrapFactory : ProjectWrapFactoryBase<ProjectWrap>
    {
        private static ProjectWrapFactory instance;

        private ProjectWrapFactory()
            : base(p => new ProjectWrap(p))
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
