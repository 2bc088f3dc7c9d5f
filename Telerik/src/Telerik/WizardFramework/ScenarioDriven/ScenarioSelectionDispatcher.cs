/*
 * Serves a wizard whose pages depend on the user's choice. Items always starts with the selector
 * page and then appends the chosen scenario's pages. ChooseScenario switches the scenario and
 * records where it sits in the folder tree, found by a depth-first search. The chosen scenario's
 * predefined data then joins the gathered data.
 */
using System.Collections.Generic;

namespace Telerik.WizardFramework.ScenarioDriven
{
    /// <summary>
    /// Dispatches the scenario selector page, then the pages of the scenario chosen on it.
    /// </summary>
    public class ScenarioSelectionDispatcher : Dispatcher
    {
        private readonly ScenarioSelectorPageDef selectorPage;
        /// <summary>
        /// The current scenario's pages, cached; null until Items first reads them, and reset when
        /// a different scenario is chosen.
        /// </summary>
        private IList<IWizardItemDef> scenarioPages;

        public ScenarioSelectionDispatcher(IScenarioFolder scenarioFolder, SelectedScenario preselectedScenario, ScenarioSelectorPageDef selectorPage)
        {
            this.ScenarioFolder = scenarioFolder;
            this.SelectedScenario = preselectedScenario;
            this.selectorPage = selectorPage;
        }

        public IScenarioFolder ScenarioFolder { get; private set; }

        /// <summary>
        /// Where the chosen scenario stands, so the selector page shows it again after Back.
        /// </summary>
        public SelectedScenario SelectedScenario { get; private set; }

        public IScenarioDef Scenario { get; private set; }

        public override IList<IWizardItemDef> Items
        {
            get
            {
                List<IWizardItemDef> items = new List<IWizardItemDef>();
                items.Add(this.selectorPage);
                if (this.Scenario != null && this.Scenario.Wizard != null)
                {
                    // Taken once per chosen scenario, which makes its page sets anew each time.
                    if (this.scenarioPages == null)
                    {
                        this.scenarioPages = this.Scenario.Wizard.Pages;
                    }
                    items.AddRange(this.scenarioPages);
                }
                return items;
            }
        }

        public void ChooseScenario(IScenarioDef scenario)
        {
            // Choosing the same scenario again keeps the cached page objects that the visited data
            // is keyed to; a new scenario makes Items fetch its pages anew.
            if (scenario != this.Scenario)
            {
                this.scenarioPages = null;
            }
            this.Scenario = scenario;
            // Choosing null clears the scenario but leaves SelectedScenario at its last value.
            if (scenario == null)
            {
                return;
            }

            string path = FindScenarioPath(this.ScenarioFolder, scenario, null);
            // A scenario not found in the folder tree keeps the previous SelectedScenario.
            if (path != null)
            {
                this.SelectedScenario = new SelectedScenario(path, scenario.Name);
            }
        }

        protected override void AddDefinedData(IPropertyDataDictionary data)
        {
            if (this.Scenario != null)
            {
                ScenarioDispatcher.AddScenarioData(this.Scenario, data);
            }
        }

        private static string FindScenarioPath(IScenarioFolder folder, IScenarioDef scenario, string folderPath)
        {
            if (folder.Scenarios.Contains(scenario))
            {
                // The root's own scenarios get the empty path; deeper ones get the joined
                // sub-folder names, e.g. root, then Web, then Grid gives Web + PathSeparator +
                // Grid.
                return folderPath ?? string.Empty;
            }

            // Sub-folders are searched in order, so the first folder holding the scenario decides
            // the path.
            foreach (IScenarioFolder subFolder in folder.SubFolders)
            {
                string subFolderPath = folderPath == null ? subFolder.Name : folderPath + SelectedScenario.PathSeparator + subFolder.Name;
                string path = FindScenarioPath(subFolder, scenario, subFolderPath);
                if (path != null)
                {
                    return path;
                }
            }
            return null;
        }
    }
}
