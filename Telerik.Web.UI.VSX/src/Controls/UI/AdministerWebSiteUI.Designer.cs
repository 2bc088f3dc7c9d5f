namespace Telerik.Web.UI.VSX.Controls.UI
{
    partial class AdministerWebSiteUI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.lblUsername = new Telerik.VSX.WinControls.UI.RadLabel();
			this.lblPassword = new Telerik.VSX.WinControls.UI.RadLabel();
			this.btnAdvanced = new Telerik.VSX.WinControls.UI.RadButton();
			this.txtUsername = new Telerik.VSX.WinControls.UI.RadTextBox();
			this.txtPassword = new Telerik.VSX.WinControls.UI.RadTextBox();
			this.lblConfirmPassword = new Telerik.VSX.WinControls.UI.RadLabel();
			this.txtConfirmPassword = new Telerik.VSX.WinControls.UI.RadTextBox();
			((System.ComponentModel.ISupportInitialize)(this.lblUsername)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAdvanced)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUsername)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblConfirmPassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConfirmPassword)).BeginInit();
			this.SuspendLayout();
			// 
			// lblUsername
			// 
			this.lblUsername.Location = new System.Drawing.Point(38, 42);
			this.lblUsername.Name = "lblUsername";
			this.lblUsername.Size = new System.Drawing.Size(60, 14);
			this.lblUsername.TabIndex = 10;
			this.lblUsername.Text = "Username:";
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new System.Drawing.Point(38, 76);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(57, 14);
			this.lblPassword.TabIndex = 11;
			this.lblPassword.Text = "Password:";
			// 
			// btnAdvanced
			// 
			this.btnAdvanced.Location = new System.Drawing.Point(383, 138);
			this.btnAdvanced.Name = "btnAdvanced";
			this.btnAdvanced.Size = new System.Drawing.Size(105, 23);
			this.btnAdvanced.TabIndex = 7;
			this.btnAdvanced.Text = "&Advanced...";
			this.btnAdvanced.Click += new System.EventHandler(this.BtnAdvanced_Click);
			// 
			// txtUsername
			// 
			this.txtUsername.Location = new System.Drawing.Point(163, 36);
			this.txtUsername.Name = "txtUsername";
			this.txtUsername.Size = new System.Drawing.Size(325, 20);
			this.txtUsername.TabIndex = 8;
			this.txtUsername.TextChanged += new System.EventHandler(this.TxtUsername_TextChanged);
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(163, 70);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(325, 20);
			this.txtPassword.TabIndex = 9;
			this.txtPassword.TextChanged += new System.EventHandler(this.TxtPassword_TextChanged);
			// 
			// lblConfirmPassword
			// 
			this.lblConfirmPassword.Location = new System.Drawing.Point(38, 110);
			this.lblConfirmPassword.Name = "lblConfirmPassword";
			this.lblConfirmPassword.Size = new System.Drawing.Size(100, 14);
			this.lblConfirmPassword.TabIndex = 13;
			this.lblConfirmPassword.Text = "Confirm Password:";
			// 
			// txtConfirmPassword
			// 
			this.txtConfirmPassword.Location = new System.Drawing.Point(163, 104);
			this.txtConfirmPassword.Name = "txtConfirmPassword";
			this.txtConfirmPassword.PasswordChar = '*';
			this.txtConfirmPassword.Size = new System.Drawing.Size(325, 20);
			this.txtConfirmPassword.TabIndex = 12;
			this.txtConfirmPassword.TextChanged += new System.EventHandler(this.TxtConfirmPassword_TextChanged);
			// 
			// AdministerWebSiteUI
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.lblConfirmPassword);
			this.Controls.Add(this.txtConfirmPassword);
			this.Controls.Add(this.lblUsername);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.btnAdvanced);
			this.Controls.Add(this.txtUsername);
			this.Controls.Add(this.txtPassword);
			this.Name = "AdministerWebSiteUI";
			this.Size = new System.Drawing.Size(527, 196);
			((System.ComponentModel.ISupportInitialize)(this.lblUsername)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPassword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAdvanced)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUsername)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPassword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblConfirmPassword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtConfirmPassword)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private Telerik.VSX.WinControls.UI.RadLabel lblUsername;
		private Telerik.VSX.WinControls.UI.RadLabel lblPassword;
		private Telerik.VSX.WinControls.UI.RadButton btnAdvanced;
		private Telerik.VSX.WinControls.UI.RadTextBox txtUsername;
		private Telerik.VSX.WinControls.UI.RadTextBox txtPassword;
		private Telerik.VSX.WinControls.UI.RadLabel lblConfirmPassword;
		private Telerik.VSX.WinControls.UI.RadTextBox txtConfirmPassword;
    }
}
