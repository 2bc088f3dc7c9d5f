/*
 * Runs a scenario in two phases: CollectData shows the scenario's information-gathering wizard
 * through a dispatcher and keeps the gathered data and page actions, and ExecuteActions runs the
 * scenario's custom actions followed by those page actions against that data. ExecuteScenario
 * chains the two and runs actions only when collection finished. The protected virtual factory
 * methods let derived executors supply their own dispatcher, wizard, pages and action manager.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.VSX;
using Telerik.VSX.WizardEngine;
using Telerik.WizardFramework;
using Telerik.VSX.WizardFramework.Pages;
using Telerik.WizardFramework.ScenarioDriven;
using Telerik.WizardFramework.UI;
using Telerik.WizardFramework.Navigation;


namespace Telerik.VSX.WizardEngine.ScenarioManagement
{
    public class ScenarioDefinitionExecutor
    {
       #region Private Fields
        /// <summary>
        /// transformationData and pageActions are filled by CollectData and read by ExecuteActions,
        /// so ExecuteActions relies on a finished CollectData call before it.
        /// </summary>
        private IPropertyDataDictionary transformationData;
        private IList<IActionDef> pageActions;
        private IWizardUI wizardForm;
        private IScenarioDef scenario;
        private IPropertyDataDictionary preWizardData;
        private WizardContext wizardContext;
        #endregion

        #region .ctor
        // creates a new instance of the ScenarioDefinitionExecutor
        public ScenarioDefinitionExecutor(IScenarioDef scenario, WizardContext wizardContext, IWizardUI wizardForm) : this(scenario, wizardContext, wizardForm, null)
        {
        }

        // creates a new instance of the ScenarioDefinitionExecutor
        public ScenarioDefinitionExecutor(IScenarioDef scenario, WizardContext wizardContext, IWizardUI wizardForm, IPropertyDataDictionary preWizardData)
        {
            this.scenario = scenario;
            this.wizardContext = wizardContext;
            this.wizardForm = wizardForm;
            // preWizardData may be null, as the shorter constructor passes; CollectData hands it
            // to the dispatcher as PredefinedData.
            this.preWizardData = preWizardData;
        }
        #endregion

        protected WizardContext WizardContext
        {
            get
            {
                return wizardContext;
            }
        }

        #region Public methods

        // executes the selected scenario
        public void ExecuteScenario()
        {
            if (this.CollectData() == DataCollectionResult.Finished)
            {
                this.ExecuteActions();
            }
        }

        // displays the information gathering wizard  to the user
        public DataCollectionResult CollectData()
        {
            IDispatcher dispatcher = CreateDispatcher(this.scenario);
            dispatcher.PredefinedData = this.preWizardData;

            DataCollectionResult collectionStatus = this.CollectData(dispatcher);
            // Only a finished collection keeps results; any other outcome nulls both fields so
            // data from an earlier run is not carried over.
            if (collectionStatus == DataCollectionResult.Finished)
            {
                this.transformationData = dispatcher.GetAllGatheredData();
                this.pageActions = dispatcher.PageActions;
            }
            else
            {
                this.transformationData = null;
                this.pageActions = null;
            }
            return collectionStatus;
        }

        public bool ExecuteActions()
        {
            IList<IActionDef> mergedActions = this.GetMergedActions(this.scenario.CustomActions, this.pageActions);
            ActionManager actionManager = CreateActionManager(mergedActions, this.wizardContext, this.transformationData);
            actionManager.ExecActions();
            // Returns true on every path that doesn't throw.
            return true;
        }
        #endregion

        #region Protected/Virtual methods
        protected virtual ActionManager CreateActionManager(IList<IActionDef> customActions, WizardContext context, IPropertyDataDictionary data)
        {
            return new ActionManager(customActions, data, context);
        }

        protected virtual IWizard CreateWizard(IWizardContext wizardControlContext, IDispatcher dispatcher, IWizardUI ui)
        {
            return new ScenarioWizard(wizardControlContext, dispatcher, ui, CreatePage);
        }

        protected virtual IWizardPage CreatePage(IWizardPageDef definition)
        {
            // Every page definition gets a DynamicPageController here; the definition itself is
            // not consulted.
            return new DynamicPageController();
        }

        protected virtual IDispatcher CreateDispatcher(IScenarioDef scenario)
        {
            return new ScenarioDispatcher(scenario);
        }

        protected virtual bool CheckScenarioContainsWizard()
        {
            return this.scenario.Wizard.Pages.Count > 0;
        }
        #endregion
        
        #region Private Methods
        private DataCollectionResult CollectData(IDispatcher dispatcher)
        {
            // A scenario with no wizard pages counts as finished at once, so its actions can run
            // without showing any UI, and the dispatcher's data and page actions are still read
            // afterwards.
            if (!CheckScenarioContainsWizard())
            {
                return DataCollectionResult.Finished;
            }

            IWizard wizard = CreateWizard(wizardContext, dispatcher, wizardForm);
           
            return wizard.CollectData();
        }

        private IList<IActionDef> GetMergedActions(IList<IActionDef> scenarioActions, IList<IActionDef> pageActions)
        {
            // Scenario actions come first and page actions are appended in order; scenario actions
            // A and B with page action C give A, B, C.
            List<IActionDef> result = new List<IActionDef>(scenarioActions);
            foreach(IActionDef pageAction in pageActions)
            {
                result.Add(pageAction);
            }
            return result;
        }
        #endregion
    }
}
