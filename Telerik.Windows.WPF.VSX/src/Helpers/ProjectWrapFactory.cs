/*
 * A lazily created singleton factory. It hands its base a delegate that wraps each DTE project in
 * a ProjectWrap.
 */
namespace Telerik.Windows.WPF.VSX.Helpers {
    using EnvDTE;
    using Telerik.VSX.Internal.ProjectManagement;

    internal class ProjectWrapFactory : ProjectWrapFactoryBase<ProjectWrap> {
        private static ProjectWrapFactory instance;

        private ProjectWrapFactory() : base(createWizardProject) {
        }

        public static ProjectWrapFactory Instance {
            get {
                if (instance == null) {
                    instance = new ProjectWrapFactory();
                }
                return instance;
            }
        }

        /// <summary>
        /// Although declared after the constructor, this field is already set when Instance first
        /// builds the factory, because static field initialisers run before any static member is
        /// used.
        /// </summary>
        private static ProjectWrapCreator<ProjectWrap> createWizardProject = (p) => {
            return new ProjectWrap(p);
        };
    }
}
