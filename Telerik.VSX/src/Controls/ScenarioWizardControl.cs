/*
 * Base user control for wizard field UIs: a double-buffered WinForms UserControl that keeps the
 * wizard context handed to Init and presents itself to the host through IWizardControlUI. The host
 * adds it with AddToControlsCollection, orders it with SetChildIndex and then calls
 * PostAddToParent, which docks it to the top so successive field controls stack vertically. Its
 * handler list is made public so subclasses' custom events can be raised through the IEventRaiser
 * contract.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.VSX.WinControls;
using Telerik.VSX.WizardEngine;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.VSX.Controls
{
    public class ScenarioWizardControl : UserControl, IWizardControlUI, IEventRaiser
    {
        private WizardContext wizardContext;

        /// <summary>
        /// Initializes a new instance of the ScenarioWizardControl class.
        /// </summary>
        public ScenarioWizardControl()
            : base()
        {
            // Painting everything in WM_PAINT into an off-screen buffer keeps the control from
            // flickering when the wizard page redraws.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// Re-exposes the protected Component.Events list as public; subclasses store their custom
        /// event handlers here, each keyed by a private object.
        /// </summary>
        public new System.ComponentModel.EventHandlerList Events
        {
            get
            {
                return base.Events;
            }
        }

        object IWizardControlUI.AsRealUI
        {
            get
            {
                return this;
            }
        }

        protected WizardContext WizardContext
        {
            get
            {
                return this.wizardContext;
            }
        }

        public virtual void Init(IWizardContext wizardControlContext)
        {
            // The cast throws InvalidCastException if the host passes an IWizardContext that is
            // not a WizardContext.
            this.wizardContext = (WizardContext)wizardControlContext;
        }

        public void AddToControlsCollection(Control.ControlCollection controls)
        {
            controls.Add(this);
        }

        public void SetChildIndex(Control.ControlCollection controls, int index)
        {
            controls.SetChildIndex(this, index);
        }

        public void PostAddToParent()
        {
            Dock = DockStyle.Top;
        }
    }
}
