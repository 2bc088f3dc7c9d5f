/*
 * A field UI with a label and a path; it can be disabled with a message and raises FileChanged.
 */
using System;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.VSX.Controls.UI
{
    public interface IFolderSelectorUI : IWizardControlUI, IEnableStateUI, IEventRaiser
    {
        event EventHandler<FileChangedEventArgs> FileChanged;

        void SetLabel(string label);

        void SetPath(string path);
    }
}
