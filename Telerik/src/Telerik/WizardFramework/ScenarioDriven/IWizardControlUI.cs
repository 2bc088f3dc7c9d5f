namespace Telerik.WizardFramework.ScenarioDriven
{
    public interface IWizardControlUI
    {
        /// <summary>
        /// The UI toolkit's own control.
        /// </summary>
        object AsRealUI { get; }

        void Init(IWizardContext wizardControlContext);

        void PostAddToParent();
    }
}
