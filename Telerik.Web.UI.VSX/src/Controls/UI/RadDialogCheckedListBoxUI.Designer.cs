namespace Telerik.Web.UI.VSX.Controls.UI {
    partial class RadDialogCheckedListBoxUI
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent() 
        {
            this.radalert = new Telerik.VSX.WinControls.UI.RadCheckBox();
            this.radprompt = new Telerik.VSX.WinControls.UI.RadCheckBox();
            this.radconfirm = new Telerik.VSX.WinControls.UI.RadCheckBox();
            this.gbxRadWindowDialogs = new Telerik.VSX.WinControls.UI.RadGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.radalert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radprompt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radconfirm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxRadWindowDialogs)).BeginInit();
            this.gbxRadWindowDialogs.SuspendLayout();
            this.SuspendLayout();
            // 
            // radalert
            // 
            this.radalert.AutoSize = true;
            this.radalert.BackColor = System.Drawing.Color.Transparent;
            this.radalert.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(5)))), ((int)(((byte)(5)))));
            this.radalert.Location = new System.Drawing.Point(6, 19);
            this.radalert.Name = "radalert";
            this.radalert.RootElement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(5)))), ((int)(((byte)(5)))));
            this.radalert.Size = new System.Drawing.Size(57, 14);
            this.radalert.TabIndex = 0;
            this.radalert.Text = "radalert";
            this.radalert.ToggleState = Telerik.VSX.WinControls.Enumerations.ToggleState.On;
            this.radalert.ToggleStateChanged += new Telerik.VSX.WinControls.UI.StateChangedEventHandler(this.ToggleStateChanged);
            // 
            // radprompt
            // 
            this.radprompt.AutoSize = true;
            this.radprompt.BackColor = System.Drawing.Color.Transparent;
            this.radprompt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(5)))), ((int)(((byte)(5)))));
            this.radprompt.Location = new System.Drawing.Point(6, 52);
            this.radprompt.Name = "radprompt";
            this.radprompt.RootElement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(5)))), ((int)(((byte)(5)))));
            this.radprompt.Size = new System.Drawing.Size(70, 14);
            this.radprompt.TabIndex = 1;
            this.radprompt.Text = "radprompt";
            this.radprompt.ToggleState = Telerik.VSX.WinControls.Enumerations.ToggleState.On;
            this.radprompt.ToggleStateChanged += new Telerik.VSX.WinControls.UI.StateChangedEventHandler(this.ToggleStateChanged);
            // 
            // radconfirm
            // 
            this.radconfirm.AutoSize = true;
            this.radconfirm.BackColor = System.Drawing.Color.Transparent;
            this.radconfirm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(5)))), ((int)(((byte)(5)))));
            this.radconfirm.Location = new System.Drawing.Point(6, 85);
            this.radconfirm.Name = "radconfirm";
            this.radconfirm.RootElement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(5)))), ((int)(((byte)(5)))));
            this.radconfirm.Size = new System.Drawing.Size(72, 14);
            this.radconfirm.TabIndex = 1;
            this.radconfirm.Text = "radconfirm";
            this.radconfirm.ToggleState = Telerik.VSX.WinControls.Enumerations.ToggleState.On;
            this.radconfirm.ToggleStateChanged += new Telerik.VSX.WinControls.UI.StateChangedEventHandler(this.ToggleStateChanged);
            // 
            // gbxRadWindowDialogs
            // 
            this.gbxRadWindowDialogs.Controls.Add(this.radprompt);
            this.gbxRadWindowDialogs.Controls.Add(this.radconfirm);
            this.gbxRadWindowDialogs.Controls.Add(this.radalert);
            this.gbxRadWindowDialogs.FooterImageIndex = -1;
            this.gbxRadWindowDialogs.FooterImageKey = "";
            this.gbxRadWindowDialogs.HeaderImageIndex = -1;
            this.gbxRadWindowDialogs.HeaderImageKey = "";
            this.gbxRadWindowDialogs.HeaderMargin = new System.Windows.Forms.Padding(0);
            this.gbxRadWindowDialogs.HeaderText = "Choose RadWindow dialogs:";
            this.gbxRadWindowDialogs.Location = new System.Drawing.Point(12, 16);
            this.gbxRadWindowDialogs.Name = "gbxRadWindowDialogs";
            this.gbxRadWindowDialogs.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
            this.gbxRadWindowDialogs.Size = new System.Drawing.Size(232, 111);
            this.gbxRadWindowDialogs.TabIndex = 2;
            this.gbxRadWindowDialogs.TabStop = false;
            this.gbxRadWindowDialogs.Text = "Choose RadWindow dialogs:";
            // 
            // RadDialogCheckedListBoxUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.gbxRadWindowDialogs);
            this.Name = "RadDialogCheckedListBoxUI";
            this.Size = new System.Drawing.Size(527, 148);
            ((System.ComponentModel.ISupportInitialize)(this.radalert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radprompt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radconfirm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxRadWindowDialogs)).EndInit();
            this.gbxRadWindowDialogs.ResumeLayout(false);
            this.gbxRadWindowDialogs.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        
        private Telerik.VSX.WinControls.UI.RadCheckBox radalert;
        private Telerik.VSX.WinControls.UI.RadCheckBox radprompt;
        private Telerik.VSX.WinControls.UI.RadCheckBox radconfirm;
        private Telerik.VSX.WinControls.UI.RadGroupBox gbxRadWindowDialogs;
    }
}
