using Telerik.WizardFramework.Navigation;

namespace Telerik.WizardFramework
{
    /// <summary>
    /// A page or a set of pages; a null VisibilityCondition means always visible.
    /// </summary>
    public interface IWizardItemDef
    {
        ICondition VisibilityCondition { get; }
    }
}
