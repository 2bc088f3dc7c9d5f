/*
 * A scenario page UI that adds each wizard control's underlying Windows Forms control to its data
 * input container and forwards the page interface's Visible to the base Visible property.
 */
using System.Windows.Forms;
using Telerik.WizardFramework.ScenarioDriven;
using Telerik.WizardFramework.UI;

namespace Telerik.VSX.WizardEngine.UI
{
    internal class DynamicPageUI: ScenarioPageUI, IDynamicPageUI
    {
        public void AddControl(IWizardControl control)
        {
            DataInputContainer.Controls.Add((Control)control.UI.AsRealUI);
        }

        bool IScenarioPageUI.Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }

    }
}
