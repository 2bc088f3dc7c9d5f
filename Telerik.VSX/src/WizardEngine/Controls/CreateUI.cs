using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.VSX.WizardEngine.Controls
{
    /// <summary>
    /// Creates the UI of a wizard field.
    /// </summary>
    public delegate IWizardControlUI CreateUI();
}
