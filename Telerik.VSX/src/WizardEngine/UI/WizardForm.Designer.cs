namespace Telerik.VSX.WizardEngine.UI
{
    partial class WizardForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.roundRectShape1 = new Telerik.VSX.WinControls.UI.RoundRectShape(this.components);
            this.lblTitle = new Telerik.VSX.WinControls.UI.RadLabel();
            this.panelWizardPage = new Telerik.VSX.WinControls.UI.RadPanel();
            this.btnHelp = new Telerik.VSX.WinControls.UI.RadToggleButton();
            this.navigationMain = new Telerik.VSX.WizardEngine.UI.NavigationPane();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelWizardPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHelp)).BeginInit();
            this.panelWizardPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = false;
            this.lblTitle.Location = new System.Drawing.Point(16, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(546, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Wizard";
            // 
            // panelWizardPage
            // 
            this.panelWizardPage.BackColor = System.Drawing.Color.Transparent;
            this.panelWizardPage.Controls.Add(this.btnHelp);
            this.panelWizardPage.Controls.Add(this.navigationMain);
            this.panelWizardPage.Location = new System.Drawing.Point(0, 40);
            this.panelWizardPage.Name = "panelWizardPage";
            this.panelWizardPage.Size = new System.Drawing.Size(578, 452);
            this.panelWizardPage.TabIndex = 1;
            // 
            // btnHelp
            // 
            this.btnHelp.Image = global::Telerik.VSX.WizardEngine.Properties.Resources.help_icon;
            this.btnHelp.Location = new System.Drawing.Point(16, 417);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(24, 23);
            this.btnHelp.TabIndex = 1;
            this.btnHelp.Click += new System.EventHandler(this.BtnHelp_Click);
            // 
            // navigationMain
            // 
            this.navigationMain.BackColor = System.Drawing.Color.Transparent;
            this.navigationMain.Location = new System.Drawing.Point(236, 413);
            this.navigationMain.Name = "navigationMain";
            this.navigationMain.Size = new System.Drawing.Size(326, 30);
            this.navigationMain.TabIndex = 0;
            this.navigationMain.Next += new System.EventHandler(this.NavigationMain_Next);
            this.navigationMain.Back += new System.EventHandler(this.NavigationMain_Back);
            this.navigationMain.Finish += new System.EventHandler(this.NavigationMain_Finish);
            this.navigationMain.Cancel += new System.EventHandler(this.NavigationMain_Cancel);
            // 
            // WizardForm
            // 
            this.ClientSize = new System.Drawing.Size(578, 492);
            this.Controls.Add(this.panelWizardPage);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WizardForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wizard";
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelWizardPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHelp)).EndInit();
            this.panelWizardPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
