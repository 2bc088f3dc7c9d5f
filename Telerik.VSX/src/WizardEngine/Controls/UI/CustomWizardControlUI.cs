/*
 * Adapts any Windows Forms control to the wizard control UI contract, exposing the control itself
 * as the real UI.
 */
using System.Windows.Forms;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.VSX.WizardEngine.Controls.UI
{
    internal class CustomWizardControlUI : IWizardControlUI
    {
        private Control control;

        public CustomWizardControlUI(Control control)
        {
            this.control = control;
        }

        public Control Control
        {
            get { return this.control; }
        }

        #region IWizardControlUI Members

        public object AsRealUI
        {
            get { return this.control; }
        }

        /// <summary>
        /// Forwarded only when the wrapped control itself implements IWizardControlUI; otherwise
        /// nothing happens.
        /// </summary>
        public void Init(IWizardContext wizardControlContext)
        {
            if (this.Control is IWizardControlUI)
            {
                ((IWizardControlUI)this.Control).Init(wizardControlContext);
            }
        }

        public void PostAddToParent()
        {
            // Docking to the top stacks successive controls downward from the top edge of the
            // parent.
            this.Control.Dock = DockStyle.Top;

        }

        #endregion
    }
}
