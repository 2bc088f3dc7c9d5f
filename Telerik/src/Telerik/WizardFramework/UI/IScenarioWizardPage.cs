namespace Telerik.WizardFramework.UI
{
    /// <summary>
    /// A page that is its own UI object.
    /// </summary>
    public interface IScenarioWizardPage : IWizardPage, IPageUI
    {
    }
}
