using System;
using System.Linq;
using System.Windows.Forms;
using Telerik.VSX.Internal.Helpers;
using Telerik.VSX.WinControls.UI;
using Telerik.VSX.WizardEngine.UI;
using Telerik.WizardFramework.UI;
using Telerik.WizardFramework;
using Telerik.VSX.WizardEngine;

namespace Telerik.Web.UI.VSX.ScenarioCreation.BasePages
{
    /// <summary>
    /// Serves as a base page from which other wizard pages such as WelcomePage and SummaryPage inherit.
    /// The purpose of this page is to serve as a template base that other wizard pages might not need to implement from scratch but simply exploit its functionality and extend it when needed.
    /// </summary>
    internal partial class TemplateWizardPage : WizardPage, IScenarioWizardPage
    {

        #region [Private fields]

        IWizardPageDef pageDefinition;
        WizardContext wizardControlContext;


        #endregion

        #region [Constructor]

        public TemplateWizardPage()
        {
            InitializeComponent();
            // User painting with double buffering draws the page off-screen and skips the separate
            // background erase, which cuts flicker on this transparent page.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        #endregion

        #region [Public interface members]

        /// <summary>
        /// The page is its own UI object, so the wizard hosts this control directly.
        /// </summary>
        public IPageUI UI
        {
            get { return this; }
        }

        public object AsRealUIObject
        {
            get { return this; }
        }

        #endregion

        #region [Protected members]
        
        protected IWizardPageDef PageDefinition
        {
            get
            {
                return this.pageDefinition;
            }
        }

        protected RadPanel DataInputContainer
        {
            get
            {
                return this.panelInfo;
            }
        }

        protected WizardContext WizardContext
        {
            get
            {
                return this.wizardControlContext;
            }
        }

        #endregion

        /// <summary>
        /// By default a page never blocks the wizard from stopping, even when force is false.
        /// </summary>
        public virtual StopProcessingResult StopProcessing(bool force)
        {
            return StopProcessingResult.OK;
        }

        /// <summary>
        /// Overrides must call base.Init first, because PageDefinition and WizardContext are set
        /// only here.
        /// </summary>
        public virtual void Init(IWizardPageDef pageDefinition, IWizardContext wizardControlContext, IPropertyDataDictionary allGatheredData)
        {
            //NOTE: Override in the child files right after base.Init()
            this.pageDefinition = pageDefinition;
            // The cast throws InvalidCastException unless the context is a WizardContext.
            this.wizardControlContext = (WizardContext)wizardControlContext;
            this.Visible = false;
            // PageDefinition must be non-null here, since its Title is read right away.
            this.lblTitle.Text = TextFormatter.FormatTitleText(this.PageDefinition.Title);
        }

        public void PostAddToControls()
        {
        }

        /// <summary>
        /// A page that hands on no data of its own gives an empty dictionary.
        /// </summary>
        public virtual IPropertyDataDictionary GetData()
        {
            return new PropertyDataDictionary();
        }

        /// <summary>
        /// Controls added here go into the auto-scrolling content panel below the title.
        /// </summary>
        protected void AddToPanel(Control control)
        {
            this.panelInfo.Controls.Add(control);
        }

        /// <summary>
        /// These explicit interface events forward to the base WizardPage events, so handlers
        /// attached through IWizardPage receive what the base class raises.
        /// </summary>
        event EventHandler IWizardPage.InformationGatheringReady
        {
            add
            {
                base.InformationGatheringReady += value;
            }
            remove
            {
                base.InformationGatheringReady -= value;
            }
        }

        event EventHandler IWizardPage.ValidStateChanged
        {
            add
            {
                base.ValidStateChanged += value;
            }
            remove
            {
                base.ValidStateChanged -= value;
            }
        }

        event EventHandler IWizardPage.BusyStateChanged
        {
            add
            {
                base.BusyStateChanged += value;
            }
            remove
            {
                base.BusyStateChanged -= value;
            }
        }
    }
}
