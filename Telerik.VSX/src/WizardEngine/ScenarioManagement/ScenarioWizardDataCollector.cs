using Telerik.VSX.WizardEngine.Pages;
using Telerik.VSX.WizardFramework.Pages;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;
using Telerik.WizardFramework.UI;

namespace Telerik.VSX.WizardEngine.ScenarioManagement
{
    /// <summary>
    /// Represents the wizard interaction that collects the scenario and parameters to run it.
    /// </summary>
    public class ScenarioWizardDataCollector
    {
        private IScenarioFolder scenarioFolder;
        private WizardContext wizardContext;
        private IWizardUI wizardUI;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="wizardContext">The <see cref="WizardContext"/> for this instance.</param>
        /// <param name="scenarioFolderPath">Path of the folder containing the scenarios.</param>
        /// <param name="wizardUI">The wizard UI in which to place the controls.</param>
        public ScenarioWizardDataCollector(WizardContext wizardContext, string scenarioFolderPath, IWizardUI wizardUI)
        {
            this.wizardContext = wizardContext;
            this.wizardUI = wizardUI;

            // Scenario definitions are loaded from the folder at this path.
            this.scenarioFolder = new FileBasedScenarioFolder(scenarioFolderPath);
        }

        /// <summary>
        /// Collects the information about the scenario and parameters.
        /// </summary>
        /// <param name="predefinedData">Predefined data.</param>
        /// <param name="preselectedTemplate">Preselected scenario.</param>
        /// <returns>Data dictionary including all input parameters the scenario requires</returns>
        public IScenarioManagerCollectedData CollectData(IPropertyDataDictionary predefinedData, SelectedScenario preselectedTemplate)
        {
            // A single dispatcher serves the whole run. The page creator closes over it, so every
            // page shares the same selection and data.
            ScenarioSelectionDispatcher dispatcher = new ScenarioSelectionDispatcher(this.scenarioFolder, preselectedTemplate, new ScenarioSelectorPageDef());
            // Set before the wizard starts, so pages can begin from these values.
            dispatcher.PredefinedData = predefinedData;            
            PageCreator pageCreator = delegate(IWizardPageDef pageDef)
            {                
                return this.CreatePage(pageDef, dispatcher);
            };

            ScenarioSelectorWizard wizard = new ScenarioSelectorWizard(this.wizardContext, dispatcher, this.wizardUI, pageCreator);

            // Any result other than Finished counts as a cancel and returns null, so callers must
            // check for null.
            if (wizard.CollectData() == DataCollectionResult.Finished)
            {
                // A fresh dictionary receives the data merged from all pages.
                IPropertyDataDictionary resultProperties = new PropertyDataDictionary();
                Dispatcher.MergePropertyData(resultProperties, dispatcher.GetAllGatheredData());

                return new ScenarioManagerCollectedData(resultProperties, dispatcher.Scenario, dispatcher.PageActions);
            }
            else
            {
                //cancel
                return null;
            }
        }

        private IWizardPage CreatePage(IWizardPageDef pageDef, ScenarioSelectionDispatcher dispatcher)
        {
            IWizardPage page = null;

            if (pageDef is ScenarioSelectorPageDef)
            {
                page = new ScenarioSelectorPageController(dispatcher);
            }
            else if (pageDef is IPredefinedPageDef)
            {
                var predefPage = pageDef as IPredefinedPageDef;
                // UI is only available after CreateUI, so CreateUI must be called before UI is
                // read.
                predefPage.CreateUI();
                page = predefPage.UI;
            }
            else
            {
                // Any page def that is neither the selector nor predefined gets a generic
                // DynamicPageController.
                page = new DynamicPageController();
            }

            return page;
        }
    }
}
