/*
 * The user control behind a scenario page: a formatted title label above a scrollable panel, which
 * derived classes reach through DataInputContainer.
 */
using System.Windows.Forms;
using Telerik.WizardFramework.UI;
using Telerik.VSX.WinControls;
using Telerik.VSX.WinControls.Primitives;
using Telerik.VSX.Internal.Helpers;
using Telerik.VSX.WinControls.UI;

namespace Telerik.VSX.WizardEngine.UI
{
    partial class ScenarioPageUI : UserControl, IScenarioPageUI
    {
        public ScenarioPageUI()
        {           
            InitializeComponent();
            // Double-buffered, fully user-painted drawing reduces flicker when the page repaints.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
           
        }

        #region IUIPageUI Members

        public virtual object AsRealUIObject
        {
            get { return this; }
        }

        #endregion

        #region IScenarioPageUI Members

        protected RadPanel DataInputContainer
        {
            get { return this.panelInfo; }
        }

       

        /// <summary>
        /// The title passes through TextFormatter.FormatTitleText before it is displayed.
        /// </summary>
        public void SetTitle(string title)
        {
            this.lblTitle.Text = TextFormatter.FormatTitleText(title);
        }

        #endregion

        #region IUIPageUI Members

        /// <summary>
        /// Explicit interface member that maps to the control's own Visible property.
        /// </summary>
        bool IScenarioPageUI.Visible
        {
            get { return this.Visible; }
            set { this.Visible = value; }
        }

        #endregion

       
    }
}
