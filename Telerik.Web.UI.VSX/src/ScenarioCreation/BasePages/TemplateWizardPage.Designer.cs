using System.ComponentModel;
using Telerik.VSX.WinControls.UI;
using System.Drawing;
using Telerik.VSX.WinControls.UI.Wizard;
using System.Windows.Forms;

namespace Telerik.Web.UI.VSX.ScenarioCreation.BasePages
{
    partial class TemplateWizardPage
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelInfo = new RadPanel();
            this.lblTitle = new RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // panelInfo
            // 
            this.panelInfo.AutoScroll = true;
            this.panelInfo.BackColor = System.Drawing.Color.Transparent;
            this.panelInfo.Location = new System.Drawing.Point( 13, 20 );
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(527, 316);
            this.panelInfo.TabIndex = 0;
			((Telerik.VSX.WinControls.Primitives.FillPrimitive)(this.panelInfo.GetChildAt(0).GetChildAt(0))).BackColor2 = Color.FromArgb(240, 240, 242);
			((Telerik.VSX.WinControls.Primitives.FillPrimitive)(this.panelInfo.GetChildAt(0).GetChildAt(0))).BackColor = Color.FromArgb(236, 237, 238);
			((Telerik.VSX.WinControls.Primitives.BorderPrimitive)(this.panelInfo.GetChildAt(0).GetChildAt(1))).Width = 0;
			// 
			// lblTitle
			// 
            this.lblTitle.Location = new System.Drawing.Point(13, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(55, 14);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "radLabel1";
            // 
            // TemplateWizardPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = Color.Transparent;
            this.Controls.Add( this.panelInfo );
            this.Controls.Add(this.lblTitle);
            this.Name = "TemplateWizardPage";
            this.Size = new System.Drawing.Size(546, 341);
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		private RadPanel panelInfo;
		private RadLabel lblTitle;
	}
}
