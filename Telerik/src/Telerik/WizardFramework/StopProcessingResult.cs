namespace Telerik.WizardFramework
{
    /// <summary>
    /// A page's answer when the wizard leaves it: only OK lets the wizard move on.
    /// </summary>
    public enum StopProcessingResult
    {
        OK
    }
}
