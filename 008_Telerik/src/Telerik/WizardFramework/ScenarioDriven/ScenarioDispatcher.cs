using System.Collections.Generic;

namespace Telerik.WizardFramework.ScenarioDriven
{
    /// <summary>
    /// Dispatches the pages of one scenario; the scenario's predefined data comes before the pages'.
    /// </summary>
    public class ScenarioDispatcher : Dispatcher
    {
        private readonly IScenarioDef scenario;

        public ScenarioDispatcher(IScenarioDef scenario)
        {
            this.scenario = scenario;
        }

        public override IList<IWizardItemDef> Items
        {
            get { return this.scenario.Wizard.Pages; }
        }

        protected override void AddDefinedData(IPropertyDataDictionary data)
        {
            AddScenarioData(this.scenario, data);
        }

        internal static void AddScenarioData(IScenarioDef scenario, IPropertyDataDictionary data)
        {
            foreach (IDataEntry entry in scenario.PredefinedData)
            {
                data[entry.Key] = entry.PropertyData;
            }
        }
    }
}
