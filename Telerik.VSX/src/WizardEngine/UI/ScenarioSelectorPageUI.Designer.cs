namespace Telerik.VSX.WizardEngine.UI
{
    partial class ScenarioSelectorPageUI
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Installed scenarios", System.Windows.Forms.HorizontalAlignment.Left);
            Telerik.VSX.WinControls.UI.RadTreeNode radTreeNode1 = new Telerik.VSX.WinControls.UI.RadTreeNode();
            Telerik.VSX.WinControls.UI.RadTreeNode radTreeNode2 = new Telerik.VSX.WinControls.UI.RadTreeNode();
            Telerik.VSX.WinControls.UI.RadTreeNode radTreeNode3 = new Telerik.VSX.WinControls.UI.RadTreeNode();
            this.listViewMain = new System.Windows.Forms.ListView();
            this.imageListMain = new System.Windows.Forms.ImageList(this.components);
            this.radTreeView1 = new Telerik.VSX.WinControls.UI.RadTreeView();
            this.panelTreeView = new System.Windows.Forms.Panel();
            this.lblTitle = new Telerik.VSX.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).BeginInit();
            this.panelTreeView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // listViewMain
            // 
            this.listViewMain.BackColor = System.Drawing.Color.FromArgb(248, 248, 250);
            listViewGroup1.Header = "Installed scenarios";
            listViewGroup1.Name = "listViewGroup1";
            this.listViewMain.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1});
            this.listViewMain.HideSelection = false;
            this.listViewMain.LargeImageList = this.imageListMain;
            this.listViewMain.Location = new System.Drawing.Point(193, 28);
            this.listViewMain.MultiSelect = false;
            this.listViewMain.Name = "listViewMain";
            this.listViewMain.Size = new System.Drawing.Size(350, 310);
            this.listViewMain.TabIndex = 0;
            this.listViewMain.UseCompatibleStateImageBehavior = false;
            this.listViewMain.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.ListViewMain_ItemSelectionChanged);
            this.listViewMain.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListViewMain_MouseDoubleClick);
            // 
            // imageListMain
            // 
            this.imageListMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListMain.ImageSize = new System.Drawing.Size(64, 62);
            this.imageListMain.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // radTreeView1
            // 
            this.radTreeView1.BackColor = System.Drawing.Color.Transparent;
            this.radTreeView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.radTreeView1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radTreeView1.Font = new System.Drawing.Font("Tahoma", 8.6F);
            this.radTreeView1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radTreeView1.Location = new System.Drawing.Point(0, 11);
            this.radTreeView1.Name = "radTreeView1";
            radTreeNode1.Expanded = true;
            radTreeNode2.Expanded = true;
            radTreeNode3.Text = "SubTemplate1";
            radTreeNode2.Nodes.Add(radTreeNode3);
            radTreeNode2.Text = "Template1";
            radTreeNode1.Nodes.Add(radTreeNode2);
            radTreeNode1.Text = "RadGrid";
            this.radTreeView1.Nodes.AddRange(new Telerik.VSX.WinControls.UI.RadTreeNode[] {
            radTreeNode1});
            this.radTreeView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.radTreeView1.Size = new System.Drawing.Size(178, 297);
            this.radTreeView1.TabIndex = 0;
            this.radTreeView1.Text = "radTreeView1";
            this.radTreeView1.UseDefaultSelection = true;
            this.radTreeView1.Selected += new System.EventHandler(this.RadTreeView1_Selected);
            // 
            // panelTreeView
            // 
            this.panelTreeView.BackColor = System.Drawing.Color.Transparent;
            this.panelTreeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTreeView.Controls.Add(this.radTreeView1);
            this.panelTreeView.Location = new System.Drawing.Point(7, 28);
            this.panelTreeView.Name = "panelTreeView";
            this.panelTreeView.Size = new System.Drawing.Size(180, 310);
            this.panelTreeView.TabIndex = 1;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = false;
            this.lblTitle.Location = new System.Drawing.Point(18, 0);
            this.lblTitle.Name = "lblTitle";
            // 
            // 
            // 
            this.lblTitle.RootElement.StretchHorizontally = true;
            this.lblTitle.RootElement.StretchVertically = true;
            this.lblTitle.Size = new System.Drawing.Size(523, 29);
            this.lblTitle.TabIndex = 0;
            // 
            // ScenarioSelectorPageUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelTreeView);
            this.Controls.Add(this.listViewMain);
            this.Controls.Add(this.lblTitle);
            this.Name = "ScenarioSelectorPageUI";
            this.Size = new System.Drawing.Size(546, 390);
            this.VisibleChanged += new System.EventHandler(this.ScenarioSelectorPageUI_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).EndInit();
            this.panelTreeView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView listViewMain;
        private VSX.WinControls.UI.RadTreeView radTreeView1;
        private System.Windows.Forms.ImageList imageListMain;
        private System.Windows.Forms.Panel panelTreeView;
        private VSX.WinControls.UI.RadLabel lblTitle;
    }
}
