namespace Telerik.VSX.Controls
{
    partial class MaskedEditBox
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.radLabel1 = new Telerik.VSX.WinControls.UI.RadLabel();
            this.radMaskedEditBox1 = new Telerik.VSX.WinControls.UI.RadMaskedEditBox();
            this.radLabel1.BeginInit();
            this.radMaskedEditBox1.BeginInit();
            this.SuspendLayout();
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(12, 16);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(55, 14);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.TabStop = false;
            this.radLabel1.Text = "radLabel1";
            // 
            // radMaskedEditBox1
            // 
            this.radMaskedEditBox1.Culture = null;
            this.radMaskedEditBox1.Location = new System.Drawing.Point(200, 10);
            this.radMaskedEditBox1.Name = "radMaskedEditBox1";
            this.radMaskedEditBox1.Size = new System.Drawing.Size(332, 20);
            this.radMaskedEditBox1.TabIndex = 0;
            this.radMaskedEditBox1.Value = "";
            // 
            // MaskedEditBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.radMaskedEditBox1);
            this.Controls.Add(this.radLabel1);
            this.Name = "MaskedEditBox";
            this.Size = new System.Drawing.Size(547, 30);
            this.radLabel1.EndInit();
            this.radMaskedEditBox1.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Telerik.VSX.WinControls.UI.RadLabel radLabel1;
        private Telerik.VSX.WinControls.UI.RadMaskedEditBox radMaskedEditBox1;
    }
}
