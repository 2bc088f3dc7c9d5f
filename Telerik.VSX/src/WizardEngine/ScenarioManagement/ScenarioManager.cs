/*
 * Runs a scenario from start to finish. A collector supplied by the subclass gathers the wizard
 * data, and the actions are merged into one ordered list. An ActionManager then executes that list
 * with the collected properties and the subclass's WizardContext.
 */
using System.Collections.Generic;
using Telerik.WizardFramework;
using Telerik.WizardFramework.Navigation;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.VSX.WizardEngine.ScenarioManagement
{
    public abstract class ScenarioManager
    {
    
        public void Start(IPropertyDataDictionary defaultData, SelectedScenario selectedTemplate)
        {
            var wizardDisplayManager = CreateControlTemplateWizardDataCollector();

            var collectedData = wizardDisplayManager.CollectData(defaultData, selectedTemplate);

            // A null result from the collector ends the run without executing any action.
            if (collectedData == null)
                return;

            var actions = this.GetMergedActions(collectedData);

            var actionManager = new ActionManager(actions, collectedData.Properties, this.WizardContext);
            actionManager.ExecActions();
        }

        protected abstract WizardContext WizardContext
        {
            get;
        }

        protected abstract ScenarioWizardDataCollector CreateControlTemplateWizardDataCollector();


        /// <summary>
        /// Hook for subclasses: anything added here runs before the template and page actions. The
        /// default implementation does nothing.
        /// </summary>
        protected virtual void PrepareActionsList(List<IActionDef> actionList)
        {            
        }

        /// <summary>
        /// The result is ordered as prepared actions, then the selected template's custom actions,
        /// then the page actions, and each group keeps its own order.
        /// </summary>
        protected virtual IList<IActionDef> GetMergedActions(IScenarioManagerCollectedData collectedData)
        {
            if (collectedData == null)
            {
                throw new System.ArgumentNullException("collectedData");
            }

            var actions = new List<IActionDef>();
            PrepareActionsList(actions);
            var template = collectedData.SelectedTemplate;

            var templateActions = template.CustomActions;
            foreach (var item in templateActions)
            {
                actions.Add(item);
            }

            var pageActions = collectedData.PageActions;

            foreach (var item in pageActions)
            {
                actions.Add(item);
            }
            return actions;
        }       
    }
}
