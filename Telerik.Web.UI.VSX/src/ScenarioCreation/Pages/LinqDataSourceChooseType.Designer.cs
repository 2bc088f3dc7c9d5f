using Telerik.Web.UI.VSX.ScenarioCreation.BasePages;
using Telerik.VSX.WinControls.UI;

namespace Telerik.Web.UI.VSX.ScenarioCreation.Pages
{
    partial class LinqDataSourceChooseType : TemplateWizardPage
    {
        #region Component Designer generated code

        private System.ComponentModel.IContainer components;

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
            this.chkShowOnlyDataContexts = new Telerik.VSX.WinControls.UI.RadCheckBox();
            this.comboChooseDataContext = new Telerik.VSX.WinControls.UI.RadComboBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowOnlyDataContexts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboChooseDataContext)).BeginInit();
            this.SuspendLayout();
            // 
            // chkShowOnlyDataContexts
            // 
            this.chkShowOnlyDataContexts.AutoSize = true;
            this.chkShowOnlyDataContexts.DisplayStyle = Telerik.VSX.WinControls.DisplayStyle.Text;
            this.chkShowOnlyDataContexts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.chkShowOnlyDataContexts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(5)))), ((int)(((byte)(5)))));
            this.chkShowOnlyDataContexts.Location = new System.Drawing.Point(40, 130);
            this.chkShowOnlyDataContexts.Name = "chkShowOnlyDataContexts";
            this.chkShowOnlyDataContexts.RootElement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(5)))), ((int)(((byte)(5)))));
            this.chkShowOnlyDataContexts.Size = new System.Drawing.Size(173, 14);
            this.chkShowOnlyDataContexts.TabIndex = 63;
            this.chkShowOnlyDataContexts.Text = "Show only DataContext Objects";
            this.chkShowOnlyDataContexts.ToggleState = Telerik.VSX.WinControls.Enumerations.ToggleState.On;
            this.chkShowOnlyDataContexts.ToggleStateChanged += new Telerik.VSX.WinControls.UI.StateChangedEventHandler(this.ChkShowOnlyComponents_ToggleStateChanged);
            // 
            // comboChooseDataContext
            // 
            this.comboChooseDataContext.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboChooseDataContext.DropDownStyle = Telerik.VSX.WinControls.RadDropDownStyle.DropDownList;
            this.comboChooseDataContext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.comboChooseDataContext.Location = new System.Drawing.Point(40, 180);
            this.comboChooseDataContext.Name = "comboChooseDataContext";
            this.comboChooseDataContext.RootElement.AutoSizeMode = Telerik.VSX.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.comboChooseDataContext.Size = new System.Drawing.Size(400, 20);
            this.comboChooseDataContext.TabIndex = 69;
            this.comboChooseDataContext.Text = "";
            this.comboChooseDataContext.SelectedIndexChanged += new System.EventHandler(this.ComboChooseBusinessObject_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(40, 160);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(493, 16);
            this.label1.TabIndex = 71;
            this.label1.Text = "Choose your context object:";
            // 
            // LinqDataSourceChooseType
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboChooseDataContext);
            this.Controls.Add(this.chkShowOnlyDataContexts);
            this.Name = "LinqDataSourceChooseType";
            this.Controls.SetChildIndex(this.chkShowOnlyDataContexts, 0);
            this.Controls.SetChildIndex(this.comboChooseDataContext, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.chkShowOnlyDataContexts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboChooseDataContext)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Telerik.VSX.WinControls.UI.RadCheckBox chkShowOnlyDataContexts;
        private Telerik.VSX.WinControls.UI.RadComboBox comboChooseDataContext;
        private System.Windows.Forms.Label label1;
    }
}
