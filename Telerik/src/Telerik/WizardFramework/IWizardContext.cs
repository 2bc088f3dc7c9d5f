namespace Telerik.WizardFramework
{
    /// <summary>
    /// The context handed to pages, controls and actions.
    /// </summary>
    public interface IWizardContext
    {
    }
}
