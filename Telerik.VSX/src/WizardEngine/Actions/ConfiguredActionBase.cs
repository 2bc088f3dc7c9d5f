using Telerik.VSX.WizardEngine.Configuration;

namespace Telerik.VSX.WizardEngine.Actions
{
    /// <summary>
    /// An action that reads its own settings from the scenario file's Action element it was
    /// created from.
    /// </summary>
    public abstract class ConfiguredActionBase : ActionBase
    {
        public ActionInfo ActionInfo { get; set; }
    }
}
