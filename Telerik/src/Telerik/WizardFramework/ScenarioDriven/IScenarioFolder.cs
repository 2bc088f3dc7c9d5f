using System.Collections.Generic;

namespace Telerik.WizardFramework.ScenarioDriven
{
    /// <summary>
    /// A folder of the scenario library: its scenarios and its sub-folders.
    /// </summary>
    public interface IScenarioFolder
    {
        string Name { get; }

        string Path { get; }

        IList<IScenarioFolder> SubFolders { get; }

        IList<IScenarioDef> Scenarios { get; }
    }
}
