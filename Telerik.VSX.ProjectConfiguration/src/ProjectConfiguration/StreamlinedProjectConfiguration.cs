/*
 * Runs a project-configuration wizard in one go. It builds a ProjectConfigurator from the options,
 * collects data, then executes the actions. The overloads chain: an optional prerequisite check,
 * then a caller preparation step, then the single-argument overload. ProjectConfigurationStyle
 * carries the settings the configurator needs.
 */
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.ScenarioManagement;
using Telerik.WizardFramework.ScenarioDriven;
using Telerik.WizardFramework.UI;
using Telerik.WizardFramework;

namespace Telerik.VSX.ProjectConfiguration
{
    public class StreamlinedProjectConfiguration
    {
        public delegate bool CheckPrerequisitesDelegate();        
        public delegate void PrepareWizardDelegate(ProjectConfigurationStyle options);   

        public void LaunchWizard(ProjectConfigurationStyle options, PrepareWizardDelegate prepareWizardDelegate, CheckPrerequisitesDelegate checkPrerequisites)
        {
            // If prerequisites fail, neither preparation nor the wizard runs.
            if (!checkPrerequisites())
            {
                return;
            }

            // Runs before the configurator is built, so any changes it makes to the options are
            // used.
            prepareWizardDelegate(options);

            LaunchWizard(options);
        }

        public void LaunchWizard(ProjectConfigurationStyle options, PrepareWizardDelegate prepareWizardDelegate)
        {
            prepareWizardDelegate(options);

            LaunchWizard(options);
        }

        public void LaunchWizard(ProjectConfigurationStyle options)
        {
            ProjectConfigurator wizard = new ProjectConfigurator(options);
            DataCollectionResult result = wizard.CollectData();
            // Actions run only on a Finished result; any other result ends silently, and nothing is
            // returned to the caller.
            if (result == DataCollectionResult.Finished)
            {
                // Calls the base ExecuteActions directly, so the wizard context is not
                // reinitialized with a project.
                wizard.ExecuteActions();
            }
        }
    }

    public class ProjectConfigurationStyle
    {
        public IScenarioDef Scenario { get; set; }
        public IWizardUI WizardForm { get; set; }
        public IPropertyDataDictionary PreWizardData { get; set; }
        public WizardContext WizardContext { get; set; }
    }
}
