namespace Telerik.Web.UI.VSX.Forms
{
    partial class LinqDataSourceAdvancedOptionsDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.radLabel1 = new Telerik.VSX.WinControls.UI.RadLabel();
            this.chkEnableDelete = new Telerik.VSX.WinControls.UI.RadCheckBox();
            this.chkEnableInsert = new Telerik.VSX.WinControls.UI.RadCheckBox();
            this.chkEnableUpdate = new Telerik.VSX.WinControls.UI.RadCheckBox();
            this.btnOK = new Telerik.VSX.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.VSX.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableInsert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel1
            // 
            this.radLabel1.BackColor = System.Drawing.Color.Transparent;
            this.radLabel1.Location = new System.Drawing.Point(12, 12);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(332, 14);
            this.radLabel1.TabIndex = 5;
            this.radLabel1.Text = "The data source can automatically insert, update and delete data.";
            // 
            // chkEnableDelete
            // 
            this.chkEnableDelete.AutoSize = true;
            this.chkEnableDelete.BackColor = System.Drawing.Color.Transparent;
            this.chkEnableDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(5)))), ((int)(((byte)(5)))));
            this.chkEnableDelete.Location = new System.Drawing.Point(12, 45);
            this.chkEnableDelete.Name = "chkEnableDelete";
            // 
            // 
            // 
            this.chkEnableDelete.RootElement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(5)))), ((int)(((byte)(5)))));
            this.chkEnableDelete.Size = new System.Drawing.Size(303, 14);
            this.chkEnableDelete.TabIndex = 4;
            this.chkEnableDelete.Text = "Enable the LinqDataSource to perform automatic deletes";
            // 
            // chkEnableInsert
            // 
            this.chkEnableInsert.AutoSize = true;
            this.chkEnableInsert.BackColor = System.Drawing.Color.Transparent;
            this.chkEnableInsert.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(5)))), ((int)(((byte)(5)))));
            this.chkEnableInsert.Location = new System.Drawing.Point(12, 85);
            this.chkEnableInsert.Name = "chkEnableInsert";
            // 
            // 
            // 
            this.chkEnableInsert.RootElement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(5)))), ((int)(((byte)(5)))));
            this.chkEnableInsert.Size = new System.Drawing.Size(300, 14);
            this.chkEnableInsert.TabIndex = 3;
            this.chkEnableInsert.Text = "Enable the LinqDataSource to perform automatic inserts";
            // 
            // chkEnableUpdate
            // 
            this.chkEnableUpdate.AutoSize = true;
            this.chkEnableUpdate.BackColor = System.Drawing.Color.Transparent;
            this.chkEnableUpdate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(5)))), ((int)(((byte)(5)))));
            this.chkEnableUpdate.Location = new System.Drawing.Point(12, 125);
            this.chkEnableUpdate.Name = "chkEnableUpdate";
            // 
            // 
            // 
            this.chkEnableUpdate.RootElement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(5)))), ((int)(((byte)(5)))));
            this.chkEnableUpdate.Size = new System.Drawing.Size(307, 14);
            this.chkEnableUpdate.TabIndex = 2;
            this.chkEnableUpdate.Text = "Enable the LinqDataSource to perform automatic updates";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(243, 171);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(323, 171);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            // 
            // LinqDataSourceAdvancedOptionsDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(411, 206);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkEnableUpdate);
            this.Controls.Add(this.chkEnableInsert);
            this.Controls.Add(this.chkEnableDelete);
            this.Controls.Add(this.radLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LinqDataSourceAdvancedOptionsDialog";
            this.ShowInTaskbar = false;
            this.Text = "Advanced Options";
            this.Load += new System.EventHandler(this.LinqDataSourceAdvancedOptionsDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableInsert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.VSX.WinControls.UI.RadLabel radLabel1;
        private Telerik.VSX.WinControls.UI.RadCheckBox chkEnableDelete;
        private Telerik.VSX.WinControls.UI.RadCheckBox chkEnableInsert;
        private Telerik.VSX.WinControls.UI.RadCheckBox chkEnableUpdate;
        private Telerik.VSX.WinControls.UI.RadButton btnOK;
        private Telerik.VSX.WinControls.UI.RadButton btnCancel;




    }
}
