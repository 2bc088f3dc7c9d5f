using System.Collections.Generic;
using Telerik.WizardFramework.Navigation;

namespace Telerik.WizardFramework.ScenarioDriven
{
    /// <summary>
    /// A scenario: its wizard, the data it defines and the actions to run after the wizard.
    /// </summary>
    public interface IScenarioDef
    {
        string Name { get; }

        string Description { get; }

        string BaseFolderPath { get; }

        IWizardDef Wizard { get; }

        IList<IActionDef> CustomActions { get; }

        IList<IDataEntry> PredefinedData { get; }
    }
}
