using Telerik.WizardFramework.UI;

namespace Telerik.WizardFramework.ScenarioDriven
{
    /// <summary>
    /// The wizard that starts on the scenario selector page; the chosen scenario's pages follow it.
    /// </summary>
    public class ScenarioSelectorWizard : ScenarioWizard
    {
        public ScenarioSelectorWizard(IWizardContext context, ScenarioSelectionDispatcher dispatcher, IWizardUI ui, PageCreator pageCreator)
            : base(context, dispatcher, ui, pageCreator)
        {
        }
    }
}
