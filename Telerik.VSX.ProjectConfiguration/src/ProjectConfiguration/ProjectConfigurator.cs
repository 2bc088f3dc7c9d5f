/*
 * Wizard executor built from a ProjectConfigurationStyle, whose four settings go to the base
 * constructor. Its ExecuteActions overload points the shared wizard context at a given project
 * before running the base actions.
 */
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.ScenarioManagement;
using Telerik.WizardFramework.ScenarioDriven;
using Telerik.WizardFramework.UI;
using Telerik.WizardFramework;
using System.Windows.Forms;

namespace Telerik.VSX.ProjectConfiguration
{
    public class ProjectConfigurator : ScenarioDefinitionExecutor
    {
        public ProjectConfigurator(ProjectConfigurationStyle options)
            : base(options.Scenario, options.WizardContext, options.WizardForm, options.PreWizardData)
        {
        }

        public bool ExecuteActions(IProjectWrap project)
        {
            WizardContext.Reinitialize(project);

            return base.ExecuteActions();
        }
    }
}
