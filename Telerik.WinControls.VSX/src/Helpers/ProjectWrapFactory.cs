/*
 * Provides one shared factory that wraps DTE projects in ProjectWrap objects. The base factory
 * calls a static callback to create each wrapper.
 */
using EnvDTE;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.WinControls.VSX.Helpers
{
    internal class ProjectWrapFactory : ProjectWrapFactoryBase<ProjectWrap>
    {
        #region Singleton Members

        private static ProjectWrapFactory instance;

        /// <summary>
        /// The singleton <see cref="ProjectWrapFactory" /> instance
        /// </summary>
        public static ProjectWrapFactory Instance
        {
            get
            {
                // Created on first access and reused afterwards. The private constructor makes
                // Instance the only way to get a factory.
                if (instance == null)
                {
                    instance = new ProjectWrapFactory();
                }

                return instance;
            }
        }

        #endregion

        #region Private Constructor

        // Prevents the compiler from providing a default (empty) constructor
        private ProjectWrapFactory() : base(createWizardProject)
        {
        }

        #endregion

        #region callbacks

        /// <summary>
        /// Static field initializers run before Instance first reads its field, so this callback is
        /// already set when the constructor passes it to the base.
        /// </summary>
        private static ProjectWrapCreator<ProjectWrap> createWizardProject = p => new ProjectWrap(p);

        #endregion
    }
}
