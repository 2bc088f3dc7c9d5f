using System;

namespace Telerik.WizardFramework.UI
{
    /// <summary>
    /// The wizard window: it shows one page at a time and reports the user's navigation.
    /// </summary>
    public interface IWizardUI
    {
        event EventHandler Next;

        event EventHandler Back;

        event EventHandler Cancel;

        event EventHandler Finish;

        event EventHandler ShowHelpToggled;

        void UpdateTitle(string title);

        void UpdateNavigation(bool showBackButton, bool canMoveNext, bool canMoveBack, NavigationPaneDisplayMode displayMode);

        void ShowError(string message);

        void ShowHelp();

        void HideHelp();

        void SetHelp(string message, string title);

        void SetPage(IWizardPage wizardPage);

        /// <summary>
        /// Shows the window modally; returns when it closes.
        /// </summary>
        void Show();

        void Close();
    }
}
