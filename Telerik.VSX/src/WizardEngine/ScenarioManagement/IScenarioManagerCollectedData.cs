using System.Collections.Generic;
using Telerik.WizardFramework;
using Telerik.WizardFramework.Navigation;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.VSX.WizardEngine.ScenarioManagement
{
    /// <summary>
    /// What a finished scenario wizard gathered: the data, the chosen scenario and the actions of
    /// the pages visited.
    /// </summary>
    public interface IScenarioManagerCollectedData
    {
        IPropertyDataDictionary Properties { get; }

        IScenarioDef SelectedTemplate { get; }

        IList<IActionDef> PageActions { get; }
    }
}
