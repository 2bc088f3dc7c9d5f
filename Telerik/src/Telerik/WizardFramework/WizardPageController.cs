/*
 * Base for wizard pages that pair controller logic with a typed UI, which the subclass's CreateUI
 * builds on first access. The three events are stored in a lazily created EventHandlerList under
 * private keys. They are raised through EventHelper when the valid or busy state actually changes,
 * or when a subclass reports its information ready. By default, Init only records the definition
 * and the context, StopProcessing agrees, and GetData returns an empty dictionary, so subclasses
 * override what they need.
 */
using System;
using System.ComponentModel;
using Telerik.WizardFramework.UI;

namespace Telerik.WizardFramework
{
    /// <summary>
    /// A page made of a controller and a UI; the UI is created on first use.
    /// </summary>
    public abstract class WizardPageController<TUI> : IWizardPage, IEventRaiser where TUI : class, IPageUI
    {
        /// <summary>
        /// Private key objects, one per event, pick out the handlers inside Events.
        /// </summary>
        private readonly object informationGatheringReadyEvent = new object();
        private readonly object validStateChangedEvent = new object();
        private readonly object busyStateChangedEvent = new object();
        private EventHandlerList events;
        private TUI ui;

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

        /// <summary>
        /// Created on first use, whether by adding a handler or by reading this property.
        /// </summary>
        public EventHandlerList Events
        {
            get
            {
                if (this.events == null)
                {
                    this.events = new EventHandlerList();
                }
                return this.events;
            }
        }

        /// <summary>
        /// CreateUI runs once while it returns non-null; a null result makes the next access call
        /// it again.
        /// </summary>
        public TUI UI
        {
            get
            {
                if (this.ui == null)
                {
                    this.ui = this.CreateUI();
                }
                return this.ui;
            }
        }

        IPageUI IWizardPage.UI
        {
            get { return this.UI; }
        }

        /// <summary>
        /// Both start false, so a page counts as invalid until it calls SetValidState(true), and
        /// the wizard keeps Next disabled until then.
        /// </summary>
        public bool IsValid { get; private set; }

        public bool IsBusy { get; private set; }

        protected IWizardPageDef PageDefinition { get; private set; }

        protected IWizardContext WizardContext { get; private set; }

        /// <summary>
        /// Overrides should call this so that PageDefinition and WizardContext are set; the
        /// gathered data is not used here.
        /// </summary>
        public virtual void Init(IWizardPageDef pageDefinition, IWizardContext wizardContext, IPropertyDataDictionary allGatheredData)
        {
            this.PageDefinition = pageDefinition;
            this.WizardContext = wizardContext;
        }

        public virtual void PostAddToControls()
        {
        }

        public virtual StopProcessingResult StopProcessing(bool force)
        {
            return StopProcessingResult.OK;
        }

        public virtual IPropertyDataDictionary GetData()
        {
            // Each call returns a new empty dictionary.
            return new PropertyDataDictionary();
        }

        protected abstract TUI CreateUI();

        protected void SetValidState(bool isValid)
        {
            // Nothing is raised when the value is unchanged, so repeated calls with the same state
            // trigger no navigation refresh.
            if (this.IsValid == isValid)
            {
                return;
            }
            this.IsValid = isValid;
            EventHelper.RaiseEvent(this, this.validStateChangedEvent);
        }

        protected void SetBusyState(bool isBusy)
        {
            if (this.IsBusy == isBusy)
            {
                return;
            }
            this.IsBusy = isBusy;
            EventHelper.RaiseEvent(this, this.busyStateChangedEvent);
        }

        protected virtual void OnInformationGatheringReady(EventArgs e)
        {
            EventHelper.RaiseEvent(this, this.informationGatheringReadyEvent, e);
        }
    }
}
