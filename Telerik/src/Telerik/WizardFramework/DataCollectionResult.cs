namespace Telerik.WizardFramework
{
    /// <summary>
    /// How a wizard run ended: only Finished lets the actions run.
    /// </summary>
    public enum DataCollectionResult
    {
        Finished,
        Cancel,
        Exception
    }
}
