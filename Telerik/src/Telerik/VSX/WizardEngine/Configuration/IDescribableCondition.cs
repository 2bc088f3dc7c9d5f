using Telerik.WizardFramework.Navigation;

namespace Telerik.VSX.WizardEngine.Configuration
{
    /// <summary>
    /// A condition set up from a scenario file, one named setting at a time.
    /// </summary>
    public interface IDescribableCondition : ICondition
    {
        void SetProperty(string name, object value);
    }
}
