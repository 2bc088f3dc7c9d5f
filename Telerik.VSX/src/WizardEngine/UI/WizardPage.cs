/*
 * Base user control for wizard pages that tracks valid and busy flags and raises change events for
 * them, plus an information-gathering-ready event. Handlers are stored in the control's
 * EventHandlerList under private key objects, and that list is exposed publicly. SetValidState and
 * SetBusyState raise their event only when the flag actually changes; setting IsValid or IsBusy
 * directly changes the flag without raising anything.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WizardFramework;


namespace Telerik.VSX.WizardEngine.UI
{
    public class WizardPage : UserControl, IEventRaiser
    {
        private IContainer components;
        /// <summary>
        /// Each of these distinct key objects identifies one event's handlers within Events.
        /// </summary>
        private object validStateChangedEvent = new object();
        private object busyStateChangedEvent = new object();
        private object informationGatheringReadyEvent = new object();
        /// <summary>
        /// Both flags start false, so SetValidState(false) on a new page raises nothing.
        /// </summary>
        private bool isValid;
        private bool isBusy;

        public WizardPage()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        public event EventHandler InformationGatheringReady
        {
            add { this.Events.AddHandler(this.informationGatheringReadyEvent, value); }
            remove { this.Events.RemoveHandler(this.informationGatheringReadyEvent, value); }
        }

        public event EventHandler ValidStateChanged
        {
            add { this.Events.AddHandler(this.validStateChangedEvent, value); }
            remove { this.Events.RemoveHandler(this.validStateChangedEvent, value); }
        }

        public event EventHandler BusyStateChanged
        {
            add { this.Events.AddHandler(this.busyStateChangedEvent, value); }
            remove { this.Events.RemoveHandler(this.busyStateChangedEvent, value); }
        }

        public virtual bool IsValid
        {
            get { return this.isValid; }
            set { this.isValid = value; }
        }

        public virtual bool IsBusy
        {
            get { return this.isBusy; }
            set { this.isBusy = value; }
        }        

        /// <summary>
        /// Makes the inherited handler list public; it is the same list the event accessors add to
        /// and remove from.
        /// </summary>
        public new EventHandlerList Events
        {
            get { return base.Events; }
        }

        protected virtual void OnInformationGatheringReady(EventArgs e)
        {
            // The handler is looked up and invoked directly; when none is registered, nothing
            // happens.
            EventHandler handler = this.Events[this.informationGatheringReadyEvent] as EventHandler;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnValidStateChanged(EventArgs e)
        {
            EventHelper.RaiseEvent(this, this.validStateChangedEvent, e);
        }

        protected virtual void OnBusyStateChanged(EventArgs e)
        {
            EventHelper.RaiseEvent(this, this.busyStateChangedEvent, e);
        }

        protected void SetValidState(bool isValid)
        {
            // The comparison goes through the virtual property, so an override of IsValid affects
            // whether the event fires.
            if (this.IsValid == isValid)
                return;

            this.IsValid = isValid;
            EventArgs eventArgs = EventArgs.Empty;
            this.OnValidStateChanged(eventArgs);
        }

        protected void SetBusyState(bool isBusy)
        {
            // BusyStateChanged is raised only when the flag actually changes.
            if (this.IsBusy == isBusy)
                return;

            this.IsBusy = isBusy;
            EventArgs eventArgs = EventArgs.Empty;
            this.OnBusyStateChanged(eventArgs);
        }
    }
}
