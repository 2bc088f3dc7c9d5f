/*
 * A scenario picker, filled from a root folder and able to select a scenario by place; it reports
 * selection changes and requests to proceed.
 */
using System;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.WizardFramework.UI
{
    public interface IScenarioSelectorPageUI : IPageUI
    {
        event EventHandler ProceedRequested;

        event EventHandler SelectedScenarioChanged;

        IScenarioDef SelectedScenario { get; }

        void PopulateScenarios(IScenarioFolder root);

        void SelectScenario(SelectedScenario selectedScenario);
    }
}
