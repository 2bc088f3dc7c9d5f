using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.WizardFramework.UI
{
    /// <summary>
    /// A page whose fields are added at run time.
    /// </summary>
    public interface IDynamicPageUI : IScenarioPageUI
    {
        void AddControl(IWizardControl control);
    }
}
