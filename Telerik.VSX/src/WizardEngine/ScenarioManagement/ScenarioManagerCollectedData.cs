/*
 * Read-only holder for the result of a finished scenario wizard run: the merged property values,
 * the chosen scenario definition and the page actions. ScenarioWizardDataCollector creates it only
 * when the wizard finishes and returns null on cancel.
 */
using System.Collections.Generic;
using Telerik.WizardFramework;
using Telerik.WizardFramework.Navigation;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.VSX.WizardEngine.ScenarioManagement
{
    internal class ScenarioManagerCollectedData : IScenarioManagerCollectedData
    {
        private IPropertyDataDictionary properties;
        private IScenarioDef selectedTemplate;
        private IList<IActionDef> pageActions;

        /// <summary>
        /// Stores the references as given, with no copying and no null checks, so later changes to
        /// the passed dictionary or list show through the properties.
        /// </summary>
        public ScenarioManagerCollectedData(
            IPropertyDataDictionary properties,
            IScenarioDef selectedTemplate,
            IList<IActionDef> pageActions)
        {
            this.properties = properties;
            this.selectedTemplate = selectedTemplate;
            this.pageActions = pageActions;
        }        

        #region IScenarioManagerCollectedData Members
        
        public IPropertyDataDictionary Properties
        {
            get { return this.properties; }
        }
        
        public IScenarioDef SelectedTemplate
        {
            get { return this.selectedTemplate; }
        }
        
        public IList<IActionDef> PageActions
        {
            get { return this.pageActions; }
        }

        #endregion
    }
}
