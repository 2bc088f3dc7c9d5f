namespace Telerik.VSX.WizardEngine.UI
{
    partial class ScenarioPageUI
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
            this.panelInfo = new Telerik.VSX.WinControls.UI.RadPanel();
            this.lblTitle = new Telerik.VSX.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.panelInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // panelInfo
            // 
            this.panelInfo.AutoScroll = true;
            this.panelInfo.BackColor = System.Drawing.Color.Transparent;
            this.panelInfo.Location = new System.Drawing.Point(13, 20);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(527, 316);
            this.panelInfo.TabIndex = 0;
            ((Telerik.VSX.WinControls.Primitives.FillPrimitive)(this.panelInfo.GetChildAt(0).GetChildAt(0))).BackColor2 = System.Drawing.Color.FromArgb(240, 240, 242);
            ((Telerik.VSX.WinControls.Primitives.FillPrimitive)(this.panelInfo.GetChildAt(0).GetChildAt(0))).BackColor = System.Drawing.Color.FromArgb(236, 237, 238);
            ((Telerik.VSX.WinControls.Primitives.BorderPrimitive)(this.panelInfo.GetChildAt(0).GetChildAt(1))).Width = 0F;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(13, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(55, 14);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "radLabel1";
            // 
            // ScenarioPageUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelInfo);
            this.Controls.Add(this.lblTitle);
            this.Name = "ScenarioPageUI";
            this.Size = new System.Drawing.Size(546, 341);
            ((System.ComponentModel.ISupportInitialize)(this.panelInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.VSX.WinControls.UI.RadPanel panelInfo;
        private Telerik.VSX.WinControls.UI.RadLabel lblTitle;
    }
}
