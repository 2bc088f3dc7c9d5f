namespace Telerik.WizardFramework.UI
{
    /// <summary>
    /// Whether the wizard offers Next or, on its last page, Finish.
    /// </summary>
    public enum NavigationPaneDisplayMode
    {
        Next,
        Finish
    }
}
