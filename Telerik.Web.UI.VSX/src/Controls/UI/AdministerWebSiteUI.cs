/*
 * Wraps the username, password and confirm-password text boxes of a wizard control, exposing their
 * text as properties and funnelling every edit in any of the three boxes into one LoginTextChanged
 * event. Subscribers get no hint of which box changed, so they must reread all three properties.
 * The Advanced button opens a separate modal dialog built from the same wizard context.
 */
using System;
using System.Windows.Forms;
using Telerik.VSX.Controls;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.WizardFramework;
using Telerik.Web.UI.VSX.Forms;

namespace Telerik.Web.UI.VSX.Controls.UI
{
    /// <summary>
	/// Represents the UI for the "Administer Web Site" wizard control
	/// </summary>
	internal partial class AdministerWebSiteUI : ScenarioWizardControl
    {
		/// <summary>
		/// Private key for the handler list in Events; add, remove and raise all rely on this same
		/// instance, so it must not be replaced after handlers are attached.
		/// </summary>
		private object textChangedEvent = new object();

        public AdministerWebSiteUI()
        {
            InitializeComponent();
        }

#region Public events
		/// <summary>
		/// Occurs when any of the login-related textboxes change
		/// </summary>
		public event EventHandler LoginTextChanged
		{
			add { this.Events.AddHandler(this.textChangedEvent, value); }
			remove { this.Events.RemoveHandler(this.textChangedEvent, value); }
		}
#endregion

#region Public properties
		public string UserName
		{
			get { return this.txtUsername.Text; }
			set { this.txtUsername.Text = value; }
		}

		public string Password
		{
			get { return this.txtPassword.Text; }
			set { this.txtPassword.Text = value; }
		}

		public string ConfirmPassword
		{
			get { return this.txtConfirmPassword.Text; }
			set { this.txtConfirmPassword.Text = value; }
		}
#endregion

#region Inernal methods
		/// <summary>
		/// Raises the LoginTextChanged event
		/// </summary>
		internal void RaiseTextChangedEvent()
		{
			EventHelper.RaiseEvent(this, this.textChangedEvent);
		}
#endregion

private void BtnAdvanced_Click(object sender, EventArgs e)
{
	AdvancedAdministerWebSiteDialog dialog = 
		new AdvancedAdministerWebSiteDialog(this.WizardContext);
	dialog.ShowDialog();
}

private void TxtUsername_TextChanged(object sender, EventArgs e)
{
	this.RaiseTextChangedEvent();
}

private void TxtPassword_TextChanged(object sender, EventArgs e)
{
	this.RaiseTextChangedEvent();
}

private void TxtConfirmPassword_TextChanged(object sender, EventArgs e)
{
	this.RaiseTextChangedEvent();
}
}
}
