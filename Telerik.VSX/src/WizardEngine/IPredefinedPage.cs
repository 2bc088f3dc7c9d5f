using Telerik.WizardFramework;

namespace Telerik.VSX.WizardEngine
{
    /// <summary>
    /// A hand-made page of a page set; it is given the set's storage before its first Init.
    /// </summary>
    public interface IPredefinedPage<TStorage> : IWizardPage
    {
        void SetStorage(TStorage storage);
    }
}
