/*
 * A page UI that can be shown, hidden and titled.
 */
namespace Telerik.WizardFramework.UI
{
    public interface IScenarioPageUI : IPageUI
    {
        bool Visible { get; set; }

        void SetTitle(string title);
    }
}
