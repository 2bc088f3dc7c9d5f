namespace Telerik.Web.UI.VSX.Forms
{
    partial class AjaxRequiredMessageBox
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnOk = new Telerik.VSX.WinControls.UI.RadButton();
            this.lblMessage = new Telerik.VSX.WinControls.UI.RadLabel();
            this.lnkAjaxDownloadUrl = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMessage)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(237, 66);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = false;
            this.lblMessage.Location = new System.Drawing.Point(13, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.RootElement.StretchHorizontally = true;
            this.lblMessage.RootElement.StretchVertically = true;
            this.lblMessage.Size = new System.Drawing.Size(299, 36);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = "No ASP.NET AJAX Extensions 1.0 detected. Please, install ASP.NET AJAX Extensions from the following URL:";
            // 
            // lnkAjaxDownloadUrl
            // 
            this.lnkAjaxDownloadUrl.AutoSize = true;
            this.lnkAjaxDownloadUrl.Location = new System.Drawing.Point(12, 45);
            this.lnkAjaxDownloadUrl.Name = "lnkAjaxDownloadUrl";
            this.lnkAjaxDownloadUrl.Size = new System.Drawing.Size(151, 13);
            this.lnkAjaxDownloadUrl.TabIndex = 2;
            this.lnkAjaxDownloadUrl.TabStop = true;
            this.lnkAjaxDownloadUrl.Text = "Download ASP.NET AJAX 1.0";
            this.lnkAjaxDownloadUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkAjaxDownloadUrl_LinkClicked);
            // 
            // AjaxRequiredMessageBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(324, 101);
            this.Controls.Add(this.lnkAjaxDownloadUrl);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AjaxRequiredMessageBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Warning";
            this.Load += new System.EventHandler(this.AjaxRequiredMessageBox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMessage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Telerik.VSX.WinControls.UI.RadButton btnOk;
        private Telerik.VSX.WinControls.UI.RadLabel lblMessage;
        private System.Windows.Forms.LinkLabel lnkAjaxDownloadUrl;
    }
}
