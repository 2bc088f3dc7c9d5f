namespace Telerik.WizardFramework.ScenarioDriven
{
    /// <summary>
    /// A scenario by place: the path of its folder below the library's root, folder names joined
    /// by '\', and its name, which may be null for the folder alone.
    /// </summary>
    public class SelectedScenario
    {
        public const string PathSeparator = "\\";

        public SelectedScenario(string scenarioPath, string scenarioName)
        {
            this.ScenarioPath = scenarioPath;
            this.ScenarioName = scenarioName;
        }

        public string ScenarioPath { get; private set; }

        public string ScenarioName { get; private set; }
    }
}
