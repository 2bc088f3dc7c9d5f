namespace Telerik.VSX.Controls.UI
{
    partial class RadioButtonListUI
    {
        private System.ComponentModel.IContainer components = null;

        private Telerik.VSX.WinControls.UI.RadGroupBox groupBox1;
        private System.Windows.Forms.FlowLayoutPanel radioButtonContainer;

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
            this.groupBox1 = new Telerik.VSX.WinControls.UI.RadGroupBox();
            this.radioButtonContainer = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.groupBox1.Controls.Add(this.radioButtonContainer);
            this.groupBox1.FooterImageIndex = -1;
            this.groupBox1.FooterImageKey = "";
            this.groupBox1.HeaderImageIndex = -1;
            this.groupBox1.HeaderImageKey = "";
            this.groupBox1.HeaderMargin = new System.Windows.Forms.Padding(0);
            this.groupBox1.HeaderText = "";
            this.groupBox1.Location = new System.Drawing.Point(19, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
            this.groupBox1.Size = new System.Drawing.Size(492, 90);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // radioButtonContainer
            // 
            this.radioButtonContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.radioButtonContainer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.radioButtonContainer.Location = new System.Drawing.Point(12, 18);
            this.radioButtonContainer.Name = "radioButtonContainer";
            this.radioButtonContainer.Size = new System.Drawing.Size(469, 64);
            this.radioButtonContainer.TabIndex = 0;
            // 
            // RadioButtonListUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.groupBox1);
            this.Name = "RadioButtonListUI";
            this.Size = new System.Drawing.Size(527, 112);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
