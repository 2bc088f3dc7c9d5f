namespace Telerik.WizardFramework.ScenarioDriven
{
    /// <summary>
    /// A page definition that brings its own hand-made page.
    /// </summary>
    public interface IPredefinedPageDef : IWizardPageDef
    {
        IWizardPage UI { get; }

        void CreateUI();
    }
}
