using System.Collections.Generic;

namespace Telerik.WizardFramework.ScenarioDriven
{
    /// <summary>
    /// Dispatches the pages of one scenario; the scenario's predefined data comes before the pages'.
    /// </summary>
    public class ScenarioDispatcher : Dispatcher
    {
        private readonly IScenarioDef scenario;
        private IList<IWizardItemDef> items;

        public ScenarioDispatcher(IScenarioDef scenario)
        {
            this.scenario = scenario;
        }

        /// <summary>
        /// Taken once: a scenario makes its page sets anew each time it is asked for its pages,
        /// and a run keeps the same pages and their data.
        /// </summary>
        public override IList<IWizardItemDef> Items
        {
            get
            {
                if (this.items == null)
                {
                    this.items = this.scenario.Wizard.Pages;
                }
                return this.items;
            }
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
