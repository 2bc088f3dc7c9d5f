namespace Telerik.VSX.Controls.UI
{
    partial class CheckBoxUI
    {
        private System.ComponentModel.IContainer components = null;

        private Telerik.VSX.WinControls.UI.RadCheckBox radCheckBox1;
        private Telerik.VSX.WinControls.UI.RadLabel radLabel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblWarning;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.radCheckBox1 = new Telerik.VSX.WinControls.UI.RadCheckBox();
            this.radLabel1 = new Telerik.VSX.WinControls.UI.RadLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblWarning = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // radCheckBox1
            // 
            this.radCheckBox1.AutoSize = true;
            this.radCheckBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(5)))), ((int)(((byte)(5)))));
            this.radCheckBox1.Location = new System.Drawing.Point(12, 13);
            this.radCheckBox1.Name = "radCheckBox1";
            this.radCheckBox1.RootElement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(5)))), ((int)(((byte)(5)))));
            this.radCheckBox1.Size = new System.Drawing.Size(13, 13);
            this.radCheckBox1.TabIndex = 0;
            this.radCheckBox1.ToggleStateChanged += new Telerik.VSX.WinControls.UI.StateChangedEventHandler(this.RadCheckBox1_ToggleStateChanged);
            // 
            // radLabel1
            // 
            this.radLabel1.AccessibleName = "";
            this.radLabel1.Location = new System.Drawing.Point(35, 12);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(55, 14);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "radLabel1";
            this.radLabel1.Click += new System.EventHandler(this.RadLabel1_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Telerik.VSX.WizardEngine.Properties.Resources.exclamation;
            this.pictureBox1.Location = new System.Drawing.Point(217, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // lblWarning
            // 
            this.lblWarning.AutoSize = true;
            this.lblWarning.ForeColor = System.Drawing.Color.Red;
            this.lblWarning.Location = new System.Drawing.Point(240, 12);
            this.lblWarning.MaximumSize = new System.Drawing.Size(280, 0);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(0, 13);
            this.lblWarning.TabIndex = 5;
            // 
            // CheckBoxUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.radCheckBox1);
            this.Name = "CheckBoxUI";
            this.Size = new System.Drawing.Size(527, 30);
            ((System.ComponentModel.ISupportInitialize)(this.radCheckBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
