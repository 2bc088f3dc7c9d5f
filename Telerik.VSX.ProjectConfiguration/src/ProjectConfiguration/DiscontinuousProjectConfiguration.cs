/*
 * Splits a project-configuration wizard into two phases run at different times. TryCollectData
 * builds the configurator through the subclass and shows the wizard. TryFinishProjectGeneration
 * later runs the wizard's actions against a project wrapped by the subclass. TryCollectData must
 * run first, because the second phase uses the configurator it stores.
 */
using System;

using Telerik.VSX.Internal.ProjectManagement;
using EnvDTE;
using System.Windows.Forms;

namespace Telerik.VSX.ProjectConfiguration
{
    public abstract class DiscontinuousProjectConfiguration
    {
        /// <summary>
        /// Set by TryCollectData and read by TryFinishProjectGeneration.
        /// </summary>
        private ProjectConfigurator projectConfigurator;

        protected DiscontinuousProjectConfiguration()
        {
        }

        //return false if something bad has happened.

        public bool TryCollectData()
        {
            this.projectConfigurator = GetProjectConfigurator();
            // Starts as Exception, so if CollectData throws the method returns false.
            Telerik.WizardFramework.DataCollectionResult collectDataResult = Telerik.WizardFramework.DataCollectionResult.Exception;
            try
            {
                collectDataResult = projectConfigurator.CollectData();
            }
            catch (Exception ex)
            {
                // The exception text is shown to the user and not rethrown.
                MessageBox.Show(ex.ToString());
            }

            // Only a finished wizard counts as success: after a Cancel there are no page actions to
            // run.
            return (collectDataResult == Telerik.WizardFramework.DataCollectionResult.Finished);
        }

        protected abstract IProjectWrap GetProjectWrap(Project project);
        protected abstract ProjectConfigurator GetProjectConfigurator();

        public bool TryFinishProjectGeneration(Project project)
        {
            IProjectWrap projectWrap = GetProjectWrap(project);
            projectWrap.ResetReferenceDependencies();
            return projectConfigurator.ExecuteActions(projectWrap);
        }
    }
}
