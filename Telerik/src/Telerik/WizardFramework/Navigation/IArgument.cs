namespace Telerik.WizardFramework.Navigation
{
    /// <summary>
    /// Maps the data key Name to the property name the consumer reads it under.
    /// </summary>
    public interface IArgument
    {
        string Name { get; }

        string PropertyName { get; }
    }
}
