namespace Telerik.WizardFramework
{
    /// <summary>
    /// Creates the page that shows a page definition.
    /// </summary>
    public delegate IWizardPage PageCreator(IWizardPageDef definition);
}
