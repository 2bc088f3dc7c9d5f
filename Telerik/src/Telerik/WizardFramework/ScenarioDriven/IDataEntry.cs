/*
 * One value a scenario defines up front; a later entry with the same Key overwrites it.
 */
namespace Telerik.WizardFramework.ScenarioDriven
{
    public interface IDataEntry
    {
        string Key { get; }

        PropertyData PropertyData { get; }
    }
}
