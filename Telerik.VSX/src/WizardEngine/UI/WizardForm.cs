/*
 * Windows Forms dialog that shows the wizard: a title label, a help toggle button, a panel hosting
 * the current page and a navigation pane. Clicks on the navigation pane and the help button become
 * the form's own Next, Back, Cancel, Finish and ShowHelpToggled events. Their handlers are stored
 * in the control's event list under private key objects and raised through EventHelper. Pages
 * arrive through SetPage and are scaled for the screen DPI the first time each one is shown.
 * Closing the window by any route other than Cancel or Finish raises Cancel once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Drawing;

using Telerik.WizardFramework;
using Telerik.WizardFramework.UI;

using Telerik.VSX.Internal;
using Telerik.VSX.Internal.Helpers;
using Telerik.VSX.WinControls;
using Telerik.VSX.WinControls.UI;
using Telerik.VSX.WinControls.Enumerations;

using Telerik.VSX.WizardEngine.Helpers;

namespace Telerik.VSX.WizardEngine.UI
{
    public partial class WizardForm : Form, IWizardUI, IEventRaiser
    {
        private const string WizardPageControlName = "WizardPage";
        /// <summary>
        /// Point size to which every control's font is reset during DPI adjustment.
        /// </summary>
        private const float OriginalFontSize = 8.25f;

        private HelpToolTip helpToolTip;
        /// <summary>
        /// Set once Cancel or Finish has been raised, so the following OnClosing does not raise
        /// Cancel a second time.
        /// </summary>
        private bool closingPending;

        private IContainer components;
        private NavigationPane navigationMain;
        private RadLabel lblTitle;
        private RadToggleButton btnHelp;
        private RadPanel panelWizardPage;
        private RoundRectShape roundRectShape1;

        /// <summary>
        /// Each object is only a key into the Events handler list for one event.
        /// </summary>
        private object nextEvent = new object();
        private object backEvent = new object();
        private object cancelEvent = new object();
        private object finishEvent = new object();
        private object showHelpEvent = new object();

        /// <summary>
        /// Pages already DPI-adjusted; a page shown again, for example after Back, is not scaled
        /// twice.
        /// </summary>
        private IList<Control> displayedPages = new List<Control>();

        public event EventHandler Next
        {
            add
            {
                this.Events.AddHandler(this.nextEvent, value);
            }
            remove
            {
                this.Events.RemoveHandler(this.nextEvent, value);
            }
        }

        public event EventHandler Back
        {
            add
            {
                this.Events.AddHandler(this.backEvent, value);
            }
            remove
            {
                this.Events.RemoveHandler(this.backEvent, value);
            }
        }

        public event EventHandler Cancel
        {
            add
            {
                this.Events.AddHandler(this.cancelEvent, value);
            }
            remove
            {
                this.Events.RemoveHandler(this.cancelEvent, value);
            }
        }

        public event EventHandler Finish
        {
            add
            {
                this.Events.AddHandler(this.finishEvent, value);
            }
            remove
            {
                this.Events.RemoveHandler(this.finishEvent, value);
            }
        }

        public event EventHandler ShowHelpToggled
        {
            add
            {
                this.Events.AddHandler(this.showHelpEvent, value);
            }
            remove
            {
                this.Events.RemoveHandler(this.showHelpEvent, value);
            }
        }

        public IWin32Window ParentWindow { get; set; }
        

        /// <summary>
        /// Exposes the inherited, otherwise protected handler list publicly, so the handlers stored
        /// by the event accessors can be reached from outside the form.
        /// </summary>
        public new EventHandlerList Events
        {
            get
            {
                return base.Events;
            }
        }

        private WizardForm()
        {
            this.AutoScaleMode = AutoScaleMode.Dpi;

            ThemeRegistrar.EnsureThemesRegistered();

            this.InitializeComponent();
            // Pressing Escape clicks the navigation pane's cancel button.
            this.CancelButton = (IButtonControl)navigationMain.Controls["btnCancel"];
            // Index 0 puts the navigation pane at the top of the panel's z-order, above the page.
            this.panelWizardPage.Controls.SetChildIndex(this.navigationMain, 0);

            // Scales every control of the form once at construction; pages added later go through
            // AdjustUI in SetPage.
            this.AdjustUI(this);
        }

        public static IWizardUI Create(string title, Icon titleIcon, Image backgroundImage, EnvDTE.DTE dte)
        {
            WizardForm wizardForm = new WizardForm();
            // The Visual Studio main window becomes the owner used when the dialog is shown.
            wizardForm.ParentWindow = new WindowWrapper((int)((EnvDTE._DTE)dte).MainWindow.HWnd);
            wizardForm.UpdateTitle(title);
            wizardForm.Icon = titleIcon;
            wizardForm.BackgroundImage = backgroundImage;
            return wizardForm;
        }

        public void UpdateTitle(string title)
        {
            this.Text = title;
            this.lblTitle.Text = title;
        }

        public void UpdateNavigation(bool showBackButton, bool canMoveNext, bool canMoveBack, NavigationPaneDisplayMode displayMode)
        {
            this.navigationMain.UpdateButtonsVisibility(showBackButton, canMoveNext, canMoveBack, displayMode);
        }

        public void ShowError(string message)
        {
            MessageBox.Show(message);
        }

        public void ShowHelp()
        {
            this.ShowHelp(true);
        }

        public void HideHelp()
        {
            this.ShowHelp(false);
        }

        public void SetHelp(string message, string title)
        {
            if (this.helpToolTip != null)
            {
                this.panelWizardPage.Controls.Remove(this.helpToolTip);
            }

            // Any earlier tooltip was removed above; the new one starts hidden until ShowHelp runs
            // and is positioned from the help button's location.
            this.helpToolTip = new HelpToolTip();
            this.helpToolTip.Visible = false;
            this.helpToolTip.Title = title;
            this.helpToolTip.SetMessage(message);
            this.helpToolTip.SetPosition(this.btnHelp.Location);

            this.panelWizardPage.Controls.Add(this.helpToolTip);
            // Moves the tooltip to the front so it draws over the page.
            this.panelWizardPage.Controls.SetChildIndex(this.helpToolTip, 0);
        }

        public void SetPage(IWizardPage wizardPage)
        {
            // The current page is found by its fixed control name, then hidden and removed before
            // the new one is added.
            if (this.panelWizardPage.Controls[WizardPageControlName] != null)
            {
                this.panelWizardPage.Controls[WizardPageControlName].Visible = false;
                this.panelWizardPage.Controls.RemoveByKey(WizardPageControlName);
            }

            Control pageControl = (Control)wizardPage.UI.AsRealUIObject;
            pageControl.Visible = true;
            // Only the first showing of a control is scaled and placed; the offset 16,11 is
            // converted for DPI relative to the page panel.
            if (!this.displayedPages.Contains(pageControl))
            {
                // adjust dpi
                SuspendLayout();
                this.displayedPages.Add(pageControl);
                this.AdjustUI(pageControl);
                pageControl.Location = DPICalculator.Instance.GetLocation(new Point(16, 11), this.panelWizardPage);
                ResumeLayout();
            }

            this.panelWizardPage.Controls.Add(pageControl);

            // The fixed name is what lets the next SetPage find and remove this control.
            pageControl.Name = WizardPageControlName;

            string theme = "VSXtheme";
            if (!string.IsNullOrEmpty(theme))
            {
                ThemeResolutionService.ApplyThemeToControlTree(pageControl, theme);
            }
        }

        void IWizardUI.Show()
        {
            // Modal, owned by the window set in Create.
            this.ShowDialog(this.ParentWindow);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            // A close after Cancel or Finish has already raised its event; any other close, such
            // as through the title bar button, raises Cancel here.
            if (this.closingPending) return;

            this.closingPending = true;
            EventHelper.RaiseEvent(this, this.cancelEvent);
        }

        private void UpdateTitleIcon(Icon icon)
        {
            this.Icon = icon;
        }

        private void NavigationMain_Cancel(object sender, EventArgs e)
        {
            this.closingPending = true;
            EventHelper.RaiseEvent(this, this.cancelEvent);
        }

        private void NavigationMain_Finish(object sender, EventArgs e)
        {
            this.closingPending = true;
            EventHelper.RaiseEvent(this, this.finishEvent);
        }

        private void NavigationMain_Next(object sender, EventArgs e)
        {
            EventHelper.RaiseEvent(this, this.nextEvent);
        }

        private void NavigationMain_Back(object sender, EventArgs e)
        {
            EventHelper.RaiseEvent(this, this.backEvent);
        }

        private void BtnHelp_Click(object sender, EventArgs e)
        {
            EventHelper.RaiseEvent(this, this.showHelpEvent);
        }

        private void ShowHelp(bool shouldShow)
        {
            // Requires SetHelp to have run first, because the tooltip is created there.
            this.helpToolTip.Visible = shouldShow;
            this.btnHelp.ToggleState = shouldShow ? ToggleState.On : ToggleState.Off;
        }

        #region Auto adjust

        private void AdjustUI(Control parentControl)
        {
            // Anchors are pinned to Top|Left during scaling, so moving and resizing parents does
            // not also stretch their anchored children; the original anchors are put back
            // afterwards.
            IDictionary<Control, AnchorStyles> anchors = new Dictionary<Control, AnchorStyles>();
            this.StoreAnchorStylesRecursive(parentControl, anchors);

            this.AdjustUIRecursive(parentControl);

            this.RestoreAnchorStyles(anchors);
        }

        private void RestoreAnchorStyles(IDictionary<Control, AnchorStyles> store)
        {
            foreach (KeyValuePair<Control, AnchorStyles> item in store)
            {
                item.Key.Anchor = item.Value;
            }
        }

        private void StoreAnchorStylesRecursive(Control parentControl, IDictionary<Control, AnchorStyles> store)
        {
            // Only non-default anchors are stored, since Top|Left ones already end with the right
            // value.
            if (parentControl.Anchor != (AnchorStyles.Top | AnchorStyles.Left))
            {
                store[parentControl] = parentControl.Anchor;
            }
            parentControl.Anchor = (AnchorStyles.Top | AnchorStyles.Left);

            foreach (Control c in parentControl.Controls)
                this.StoreAnchorStylesRecursive(c, store);
        }

        private void AdjustUIRecursive(Control control)
        {
            control.Location = DPICalculator.Instance.GetLocation(control.Location, control);
            control.Size = DPICalculator.Instance.GetSize(control.Size, control);
            // The font is reset to OriginalFontSize in the control's own family with regular
            // style, dropping any other size or style it had.
            control.Font = new Font(control.Font.FontFamily, WizardForm.OriginalFontSize);

            foreach (Control c in control.Controls)
                this.AdjustUIRecursive(c);
        }

        #endregion

        #region IWizardUI Members

        void IWizardUI.Close()
        {
            this.Close();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
