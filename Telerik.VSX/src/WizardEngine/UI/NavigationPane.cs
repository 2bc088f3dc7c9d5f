/*
 * Button strip for wizard navigation that turns clicks on Back, Next, Finish and Cancel into
 * events. Next and Finish share one screen position, and the display mode decides which of them is
 * visible. UpdateButtonsVisibility also sets which buttons are enabled. Handlers are stored in the
 * control's EventHandlerList under private key objects and raised through EventHelper, with the
 * Events property exposing that list publicly for IEventRaiser.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.VSX.WinControls;
using Telerik.VSX.WinControls.Themes;
using Telerik.VSX.WinControls.UI;
using Telerik.WizardFramework;
using Telerik.WizardFramework.UI;

namespace Telerik.VSX.WizardEngine.UI
{
    internal partial class NavigationPane : UserControl, IEventRaiser
    {
        /// <summary>
        /// Each key object identifies one event's handlers in the shared EventHandlerList; only the
        /// object's identity matters.
        /// </summary>
        private object nextEvent = new object();
        private object backEvent = new object();
        private object finishEvent = new object();
        private object cancelEvent = new object();

        public NavigationPane()
        {
            InitializeComponent();

            // All four buttons use the same named theme.
            btnBack.ThemeName = "VSXtheme";
            btnNext.ThemeName = "VSXtheme";
            btnFinish.ThemeName = "VSXtheme";
            btnCancel.ThemeName = "VSXtheme";
        }

        public void UpdateButtonsVisibility(bool showBackButton, bool canMoveNext, bool canMoveBack, NavigationPaneDisplayMode displayMode)
        {
            btnNext.Visible = (displayMode == NavigationPaneDisplayMode.Next);
            btnFinish.Visible = (displayMode == NavigationPaneDisplayMode.Finish);

            // Any mode other than Next selects btnFinish as the button whose Enabled follows
            // canMoveNext.
            RadButton displayedButton = displayMode == NavigationPaneDisplayMode.Next ? btnNext : btnFinish;

            // Back can be visible but disabled, because visibility and enabled state come from
            // separate flags.
            btnBack.Visible = showBackButton;
            btnBack.Enabled = canMoveBack;
            displayedButton.Enabled = canMoveNext;
        }

        public event EventHandler Next
        {
            add { Events.AddHandler(nextEvent, value); }
            remove { Events.RemoveHandler(nextEvent, value); }
        }

        public event EventHandler Back
        {
            add { Events.AddHandler(backEvent, value); }
            remove { Events.RemoveHandler(backEvent, value); }
        }

        public event EventHandler Finish
        {
            add { Events.AddHandler(finishEvent, value); }
            remove { Events.RemoveHandler(finishEvent, value); }
        }

        public event EventHandler Cancel
        {
            add { Events.AddHandler(cancelEvent, value); }
            remove { Events.RemoveHandler(cancelEvent, value); }
        }

        /// <summary>
        /// The new keyword hides the protected Component.Events with a public property that returns
        /// the same list.
        /// </summary>
        public new EventHandlerList Events
        {
            get { return base.Events; }
        }

        /// <summary>
        /// These are overridable hooks. Each click handler below calls the matching one, so a
        /// subclass can intercept a button before its event is raised.
        /// </summary>
        protected virtual void OnBack()
        {
            EventHelper.RaiseEvent(this, backEvent);
        }

        protected virtual void OnNext()
        {
            EventHelper.RaiseEvent(this, nextEvent);
        }

        protected virtual void OnFinish()
        {
            EventHelper.RaiseEvent(this, finishEvent);
        }

        protected virtual void OnCancel()
        {
            EventHelper.RaiseEvent(this, cancelEvent);
        }

        private void BtnBack_Click(object sender, EventArgs e)
        {
            OnBack();
        }

        private void BtnFinish_Click(object sender, EventArgs e)
        {
            OnFinish();
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            OnNext();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            OnCancel();
        }
    }
}
