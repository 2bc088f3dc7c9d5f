/*
 * Gives the page's underlying UI object, typed only as object.
 */
namespace Telerik.WizardFramework.UI
{
    public interface IPageUI
    {
        object AsRealUIObject { get; }
    }
}
