namespace Telerik.Web.UI.VSX.ScenarioCreation.Pages
{
    partial class DataSourceTypeSelector
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView listViewDataSourceType;
        private Telerik.VSX.WinControls.UI.RadTextBox txtDescription;
        private Telerik.VSX.WinControls.UI.RadLabel radLabel1;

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
            this.listViewDataSourceType = new System.Windows.Forms.ListView();
            this.txtDescription = new Telerik.VSX.WinControls.UI.RadTextBox();
            this.radLabel1 = new Telerik.VSX.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            this.SuspendLayout();
            // 
            // listViewDataSourceType
            // 
            this.listViewDataSourceType.HideSelection = false;
            this.listViewDataSourceType.Location = new System.Drawing.Point(60, 90);
            this.listViewDataSourceType.MultiSelect = false;
            this.listViewDataSourceType.Name = "listViewDataSourceType";
            this.listViewDataSourceType.ShowGroups = false;
            this.listViewDataSourceType.Size = new System.Drawing.Size(456, 86);
            this.listViewDataSourceType.TabIndex = 3;
            this.listViewDataSourceType.UseCompatibleStateImageBehavior = false;
            this.listViewDataSourceType.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListViewDataSourceType_MouseDoubleClick);
            this.listViewDataSourceType.SelectedIndexChanged += new System.EventHandler(this.OnDataSourceTypeChosen);
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(60, 200);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ReadOnly = true;
            this.txtDescription.RootElement.StretchVertically = true;
            this.txtDescription.Size = new System.Drawing.Size(456, 47);
            this.txtDescription.TabIndex = 4;
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(60, 60);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(208, 14);
            this.radLabel1.TabIndex = 5;
            this.radLabel1.Text = "Where will the application get data from?";
            // 
            // DataSourceTypeSelector
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.listViewDataSourceType);
            this.Name = "DataSourceTypeSelector";
            this.Controls.SetChildIndex(this.listViewDataSourceType, 0);
            this.Controls.SetChildIndex(this.txtDescription, 0);
            this.Controls.SetChildIndex(this.radLabel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
