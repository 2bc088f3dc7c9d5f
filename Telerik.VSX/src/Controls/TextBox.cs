/*
 * A labelled text box: its Title is shown in formatted form on the label, and its Value is the
 * inner text box's text.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Telerik.VSX.WinControls.UI;
using Telerik.VSX.Internal.Helpers;

namespace Telerik.VSX.Controls
{
    partial class TextBox : ScenarioWizardControl
    {
        private string title;

        public TextBox()
        {
            InitializeComponent();
        }
        #region IScenarioWizardControl Members

        [Localizable(true)]
        [Bindable(true)]
        public string Title
        {
            get { return title; }
            set  
            { 
                // The raw title is kept, so the getter returns what was set rather than the
                // formatted label text.
                title = value;
                this.radLabel1.Text = TextFormatter.FormatControlLabelText(title);
            }                
        }

        /// <summary>
        /// Reads and writes go straight to the inner text box; no separate copy of the value is
        /// kept.
        /// </summary>
        [Localizable(true)]
        [Bindable(true)]
        public string Value
        {
            get { return this.radTextBox1.Text; }
            set { this.radTextBox1.Text = value; }
        }
        #endregion        
    }
}
