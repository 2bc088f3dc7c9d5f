namespace Telerik.VSX.Controls.UI
{
    partial class FolderSelectorUI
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
            this.txtFolderSelector = new Telerik.VSX.WinControls.UI.RadTextBox();
            this.btnBrowse = new Telerik.VSX.WinControls.UI.RadButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.lblTitle = new Telerik.VSX.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolderSelector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // txtFolderSelector
            // 
            this.txtFolderSelector.AcceptsReturn = true;
            this.txtFolderSelector.Location = new System.Drawing.Point(19, 24);
            this.txtFolderSelector.Name = "txtFolderSelector";
            this.txtFolderSelector.Size = new System.Drawing.Size(332, 20);
            this.txtFolderSelector.TabIndex = 1;
            this.txtFolderSelector.TextChanged += new System.EventHandler(this.TxtFolderSelector_TextChanged);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(373, 21);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 8;
            this.btnBrowse.Text = "&Browse";
            this.btnBrowse.Click += new System.EventHandler(this.BtnBrowse_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(19, 2);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(2, 2);
            this.lblTitle.TabIndex = 9;
            // 
            // FolderSelector
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtFolderSelector);
            this.Name = "FolderSelector";
            this.Size = new System.Drawing.Size(526, 55);
            ((System.ComponentModel.ISupportInitialize)(this.txtFolderSelector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBrowse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private global::Telerik.VSX.WinControls.UI.RadTextBox txtFolderSelector;
        private global::Telerik.VSX.WinControls.UI.RadButton btnBrowse;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private global::Telerik.VSX.WinControls.UI.RadLabel lblTitle;
    }
}
