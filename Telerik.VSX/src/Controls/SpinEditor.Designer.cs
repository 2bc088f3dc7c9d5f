namespace Telerik.VSX.Controls
{
    partial class SpinEditor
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
            this.radSpinEditor1 = new Telerik.VSX.WinControls.UI.RadSpinEditor();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditor1)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(12, 10);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(55, 14);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "radLabel1";
            // 
            // radSpinEditor1
            // 
            this.radSpinEditor1.BackColor = System.Drawing.Color.White;
            this.radSpinEditor1.Location = new System.Drawing.Point(180, 7);
            this.radSpinEditor1.Name = "radSpinEditor1";
            this.radSpinEditor1.RootElement.AutoSizeMode = Telerik.VSX.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radSpinEditor1.ShowBorder = true;
            this.radSpinEditor1.Size = new System.Drawing.Size(332, 20);
            this.radSpinEditor1.TabIndex = 0;
            this.radSpinEditor1.Text = "radSpinEditor1";
            // 
            // SpinEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.radSpinEditor1);
            this.Controls.Add(this.radLabel1);
            this.Name = "SpinEditor";
            this.Size = new System.Drawing.Size(527, 30);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditor1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Telerik.VSX.WinControls.UI.RadLabel radLabel1;
        private Telerik.VSX.WinControls.UI.RadSpinEditor radSpinEditor1;
    }
}
