/*
 * Hosts the three dialog check boxes and exposes each one's checked state as a boolean property.
 * It funnels all their toggle notifications into the single CheckBoxCheckedChanged event. The
 * designer wires every box's ToggleStateChanged to ToggleStateChanged, which calls
 * RaiseToggleStateChangedEvent. That method invokes the handlers stored in the inherited Events
 * list under checkBoxCheckedChangedEvent.
 */
using System;
using Telerik.VSX.Controls;
using System.ComponentModel.Design;
using Telerik.WizardFramework;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WinControls.Design;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.Web.UI.VSX.Controls.UI
{
    internal partial class RadDialogCheckedListBoxUI : ScenarioWizardControl
    {
        /// <summary>
        /// Serves only as the identity key for this event's handlers in Events; a distinct object
        /// cannot collide with another event's key.
        /// </summary>
        private object checkBoxCheckedChangedEvent = new object();

        public RadDialogCheckedListBoxUI()
        {
            // Must run before the Selected properties are used, since it creates the check boxes
            // they read and write.
            InitializeComponent();
        }

        /// <summary>
        /// Handlers are kept in the inherited Events list rather than a delegate field, so adding
        /// and removing go through that list under the key object.
        /// </summary>
        public event EventHandler CheckBoxCheckedChanged
        {
            add
            {
                Events.AddHandler(this.checkBoxCheckedChangedEvent, value);
            }
            remove
            {
                Events.RemoveHandler(this.checkBoxCheckedChangedEvent, value);
            }
        }

        public bool RadAlertSelected
        {
            get
            {
                return radalert.Checked;
            }
            set
            {
                radalert.Checked = value;
            }
        }

        public bool RadConfirmSelected
        {
            get
            {
                return radconfirm.Checked;
            }
            set
            {
                radconfirm.Checked = value;
            }
        }

        public bool RadPromptSelected
        {
            get
            {
                return radprompt.Checked;
            }
            set
            {
                radprompt.Checked = value;
            }
        }

        internal void RaiseToggleStateChangedEvent()
        {
            EventHelper.RaiseEvent(this, checkBoxCheckedChangedEvent);
        }

        void ToggleStateChanged(object sender, EventArgs args)
        {
            RaiseToggleStateChangedEvent();
        }
    }
}
