/*
 * A test over all gathered data, such as an item's visibility condition.
 */
namespace Telerik.WizardFramework.Navigation
{
    public interface ICondition
    {
        bool Check(IPropertyDataDictionary allPropertyData);
    }
}
