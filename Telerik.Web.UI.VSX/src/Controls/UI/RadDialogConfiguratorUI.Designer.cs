namespace Telerik.Web.UI.VSX.Controls.UI
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Drawing;
    using global::System.IO;
    using global::System.Text;
    using global::System.Windows.Forms;
    using global::Telerik.VSX.WinControls;
    using global::Telerik.VSX.WinControls.UI;

    internal class RadDialogConfiguratorUI : Telerik.VSX.Controls.ScenarioWizardControl
    {
        private RadItemCollection tabItems;

        private Telerik.VSX.WinControls.UI.RadTabStrip radTabStrip1;
        private TabItem radconfirmTabItem;
        private TabItem radalertTabItem;
        private TabItem radpromptTabItem;
        private Telerik.VSX.WinControls.UI.RadTextBox txtConfirmMessage;
        private Telerik.VSX.WinControls.UI.RadTextBox txtConfirmTitle;
        private Telerik.VSX.WinControls.UI.RadLabel radLabel3;
        private Telerik.VSX.WinControls.UI.RadLabel radLabel2;
        private Telerik.VSX.WinControls.UI.RadLabel radLabel1;
        private Telerik.VSX.WinControls.UI.RadTextBox txtAlertMessage;
        private Telerik.VSX.WinControls.UI.RadLabel radLabel6;
        private Telerik.VSX.WinControls.UI.RadTextBox txtAlertTitle;
        private Telerik.VSX.WinControls.UI.RadLabel radLabel5;
        private Telerik.VSX.WinControls.UI.RadLabel radLabel4;
        private Telerik.VSX.WinControls.UI.RadTextBox txtPromptMessage;
        private Telerik.VSX.WinControls.UI.RadTextBox txtPromptTitle;
        private Telerik.VSX.WinControls.UI.RadLabel radLabel7;
        private Telerik.VSX.WinControls.UI.RadLabel radLabel8;
        private Telerik.VSX.WinControls.UI.RadLabel radLabel9;
        private Telerik.VSX.WinControls.UI.RadTextBox txtPromptAnswer;
        private Telerik.VSX.WinControls.UI.RadLabel radLabel10;
        private System.ComponentModel.IContainer components;

        public RadDialogConfiguratorUI()
        {
            this.InitializeComponent();
            this.radalertTabItem.Tag = "RadAlertSelected";
            this.radconfirmTabItem.Tag = "RadConfirmSelected";
            this.radpromptTabItem.Tag = "RadPromptSelected";

            this.tabItems = new RadItemCollection();
            foreach (RadItem item in this.radTabStrip1.Items)
            {
                this.tabItems.Add(item);
            }
        }

        public string RadConfirmTitle
        {
            get
            {
                return this.txtConfirmTitle.Text;
            }
        }

        public string RadConfirmMessage
        {
            get
            {
                return this.txtConfirmMessage.Text;
            }
        }

        public string RadPromptTitle
        {
            get
            {
                return this.txtPromptTitle.Text;
            }
        }

        public string RadPromptMessage
        {
            get
            {
                return this.txtPromptMessage.Text;
            }
        }

        public string RadPromptAnswer
        {
            get
            {
                return this.txtPromptAnswer.Text;
            }
        }

        public string RadAlertTitle
        {
            get
            {
                return this.txtAlertTitle.Text;
            }
        }

        public string RadAlertMessage
        {
            get
            {
                return this.txtAlertMessage.Text;
            }
        }

        internal virtual void ClearItems()
        {
            this.radTabStrip1.Items.Clear();
        }

        internal virtual void AddTab(string tab)
        {
            foreach (TabItem item in this.tabItems)
            {
                if (item.Tag.ToString() == tab)
                {
                    this.radTabStrip1.Items.Add(item);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.radTabStrip1 = new Telerik.VSX.WinControls.UI.RadTabStrip();
            this.radalertTabItem = new TabItem();
            this.txtAlertMessage = new Telerik.VSX.WinControls.UI.RadTextBox();
            this.radLabel6 = new Telerik.VSX.WinControls.UI.RadLabel();
            this.txtAlertTitle = new Telerik.VSX.WinControls.UI.RadTextBox();
            this.radLabel5 = new Telerik.VSX.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.VSX.WinControls.UI.RadLabel();
            this.radconfirmTabItem = new TabItem();
            this.txtConfirmMessage = new Telerik.VSX.WinControls.UI.RadTextBox();
            this.txtConfirmTitle = new Telerik.VSX.WinControls.UI.RadTextBox();
            this.radLabel3 = new Telerik.VSX.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.VSX.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.VSX.WinControls.UI.RadLabel();
            this.radpromptTabItem = new TabItem();
            this.txtPromptAnswer = new Telerik.VSX.WinControls.UI.RadTextBox();
            this.radLabel10 = new Telerik.VSX.WinControls.UI.RadLabel();
            this.txtPromptMessage = new Telerik.VSX.WinControls.UI.RadTextBox();
            this.txtPromptTitle = new Telerik.VSX.WinControls.UI.RadTextBox();
            this.radLabel7 = new Telerik.VSX.WinControls.UI.RadLabel();
            this.radLabel8 = new Telerik.VSX.WinControls.UI.RadLabel();
            this.radLabel9 = new Telerik.VSX.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radTabStrip1)).BeginInit();
            this.radTabStrip1.SuspendLayout();
            this.radalertTabItem.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlertMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlertTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            this.radconfirmTabItem.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtConfirmMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConfirmTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            this.radpromptTabItem.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPromptAnswer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPromptMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPromptTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
            this.SuspendLayout();
            // 
            // radTabStrip1
            // 
            this.radTabStrip1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.radTabStrip1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.radTabStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(191)), ((int)(219)), ((int)(254)));
            this.radTabStrip1.Items.AddRange(new Telerik.VSX.WinControls.RadItem[] {
            this.radalertTabItem,
            this.radconfirmTabItem,
            this.radpromptTabItem});
            this.radTabStrip1.Location = new System.Drawing.Point(2, 9);
            this.radTabStrip1.Name = "radTabStrip1";
            this.radTabStrip1.ScrollOffsetStep = 5;
            this.radTabStrip1.Size = new System.Drawing.Size(520, 280);
            this.radTabStrip1.TabIndex = 0;
            this.radTabStrip1.TabScrollButtonsPosition = Telerik.VSX.WinControls.UI.TabScrollButtonsPosition.LeftAndRightBottom;
            this.radTabStrip1.Text = "radTabStrip1";
            // 
            // radalertTabItem
            // 
            this.radalertTabItem.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.radalertTabItem.CanFocus = true;
            this.radalertTabItem.Class = "TabItem";
            // 
            // radalertTabItem.ContentPanel
            // 
            this.radalertTabItem.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.radalertTabItem.ContentPanel.CausesValidation = true;
            this.radalertTabItem.ContentPanel.Controls.Add(this.txtAlertMessage);
            this.radalertTabItem.ContentPanel.Controls.Add(this.radLabel6);
            this.radalertTabItem.ContentPanel.Controls.Add(this.txtAlertTitle);
            this.radalertTabItem.ContentPanel.Controls.Add(this.radLabel5);
            this.radalertTabItem.ContentPanel.Controls.Add(this.radLabel4);
            this.radalertTabItem.IsSelected = true;
            this.radalertTabItem.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.radalertTabItem.Name = "radalertTabItem";
            this.radalertTabItem.StretchHorizontally = false;
            this.radalertTabItem.Text = "radalert";
            // 
            // txtAlertMessage
            // 
            this.txtAlertMessage.Location = new System.Drawing.Point(125, 47);
            this.txtAlertMessage.Name = "txtAlertMessage";
            this.txtAlertMessage.Size = new System.Drawing.Size(332, 20);
            this.txtAlertMessage.TabIndex = 10;
            this.txtAlertMessage.Text = "This is a radalert Dialog!";
            // 
            // radLabel6
            // 
            this.radLabel6.Location = new System.Drawing.Point(33, 26);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(26, 14);
            this.radLabel6.TabIndex = 9;
            this.radLabel6.Text = "Title";
            // 
            // txtAlertTitle
            // 
            this.txtAlertTitle.Location = new System.Drawing.Point(125, 20);
            this.txtAlertTitle.Name = "txtAlertTitle";
            this.txtAlertTitle.Size = new System.Drawing.Size(332, 20);
            this.txtAlertTitle.TabIndex = 7;
            this.txtAlertTitle.Text = "radalert";
            // 
            // radLabel5
            // 
            this.radLabel5.Location = new System.Drawing.Point(33, 53);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(50, 14);
            this.radLabel5.TabIndex = 6;
            this.radLabel5.Text = "Message";
            // 
            // radLabel4
            // 
            this.radLabel4.Location = new System.Drawing.Point(33, 180);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(303, 39);
            this.radLabel4.TabIndex = 8;
            this.radLabel4.Text = "The parameters provided to the template are the following:\r\n{0} - RadWindow\'s pop" +
    "up client ID\r\n{1} - Text to show";
            // 
            // radconfirmTabItem
            // 
            this.radconfirmTabItem.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.radconfirmTabItem.CanFocus = true;
            this.radconfirmTabItem.Class = "TabItem";
            // 
            // radconfirmTabItem.ContentPanel
            // 
            this.radconfirmTabItem.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.radconfirmTabItem.ContentPanel.CausesValidation = true;
            this.radconfirmTabItem.ContentPanel.Controls.Add(this.txtConfirmMessage);
            this.radconfirmTabItem.ContentPanel.Controls.Add(this.txtConfirmTitle);
            this.radconfirmTabItem.ContentPanel.Controls.Add(this.radLabel3);
            this.radconfirmTabItem.ContentPanel.Controls.Add(this.radLabel2);
            this.radconfirmTabItem.ContentPanel.Controls.Add(this.radLabel1);
            this.radconfirmTabItem.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.radconfirmTabItem.Name = "radconfirmTabItem";
            this.radconfirmTabItem.StretchHorizontally = false;
            this.radconfirmTabItem.Text = "radconfirm";
            // 
            // txtConfirmMessage
            // 
            this.txtConfirmMessage.Location = new System.Drawing.Point(125, 47);
            this.txtConfirmMessage.Name = "txtConfirmMessage";
            this.txtConfirmMessage.Size = new System.Drawing.Size(332, 20);
            this.txtConfirmMessage.TabIndex = 5;
            this.txtConfirmMessage.Text = "Are you sure?";
            // 
            // txtConfirmTitle
            // 
            this.txtConfirmTitle.Location = new System.Drawing.Point(125, 20);
            this.txtConfirmTitle.Name = "txtConfirmTitle";
            this.txtConfirmTitle.Size = new System.Drawing.Size(332, 20);
            this.txtConfirmTitle.TabIndex = 0;
            this.txtConfirmTitle.Text = "radconfirm";
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(33, 180);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(303, 39);
            this.radLabel3.TabIndex = 0;
            this.radLabel3.Text = "The parameters provided to the template are the following:\r\n{0} - RadWindow\'s pop" +
    "up client ID\r\n{1} - Text to show";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(33, 53);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(50, 14);
            this.radLabel2.TabIndex = 0;
            this.radLabel2.Text = "Message";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(33, 26);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(26, 14);
            this.radLabel1.TabIndex = 4;
            this.radLabel1.Text = "Title";
            // 
            // radpromptTabItem
            // 
            this.radpromptTabItem.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.radpromptTabItem.CanFocus = true;
            this.radpromptTabItem.Class = "TabItem";
            // 
            // radpromptTabItem.ContentPanel
            // 
            this.radpromptTabItem.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.radpromptTabItem.ContentPanel.CausesValidation = true;
            this.radpromptTabItem.ContentPanel.Controls.Add(this.txtPromptAnswer);
            this.radpromptTabItem.ContentPanel.Controls.Add(this.radLabel10);
            this.radpromptTabItem.ContentPanel.Controls.Add(this.txtPromptMessage);
            this.radpromptTabItem.ContentPanel.Controls.Add(this.txtPromptTitle);
            this.radpromptTabItem.ContentPanel.Controls.Add(this.radLabel7);
            this.radpromptTabItem.ContentPanel.Controls.Add(this.radLabel8);
            this.radpromptTabItem.ContentPanel.Controls.Add(this.radLabel9);
            this.radpromptTabItem.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.radpromptTabItem.Name = "radpromptTabItem";
            this.radpromptTabItem.StretchHorizontally = false;
            this.radpromptTabItem.Text = "radprompt";
            // 
            // txtPromptAnswer
            // 
            this.txtPromptAnswer.Location = new System.Drawing.Point(125, 73);
            this.txtPromptAnswer.Name = "txtPromptAnswer";
            this.txtPromptAnswer.Size = new System.Drawing.Size(332, 20);
            this.txtPromptAnswer.TabIndex = 12;
            this.txtPromptAnswer.Text = "42";
            // 
            // radLabel10
            // 
            this.radLabel10.Location = new System.Drawing.Point(33, 79);
            this.radLabel10.Name = "radLabel10";
            this.radLabel10.Size = new System.Drawing.Size(81, 14);
            this.radLabel10.TabIndex = 11;
            this.radLabel10.Text = "Default Answer";
            // 
            // txtPromptMessage
            // 
            this.txtPromptMessage.Location = new System.Drawing.Point(125, 47);
            this.txtPromptMessage.Name = "txtPromptMessage";
            this.txtPromptMessage.Size = new System.Drawing.Size(332, 20);
            this.txtPromptMessage.TabIndex = 10;
            this.txtPromptMessage.Text = "What is the answer to Life, the Universe and Everything?";
            // 
            // txtPromptTitle
            // 
            this.txtPromptTitle.Location = new System.Drawing.Point(125, 20);
            this.txtPromptTitle.Name = "txtPromptTitle";
            this.txtPromptTitle.Size = new System.Drawing.Size(332, 20);
            this.txtPromptTitle.TabIndex = 7;
            this.txtPromptTitle.Text = "radprompt";
            // 
            // radLabel7
            // 
            this.radLabel7.Location = new System.Drawing.Point(33, 180);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(303, 52);
            this.radLabel7.TabIndex = 8;
            this.radLabel7.Text = "The parameters provided to the template are the following:\n{0} - RadWindow\'s popu" +
    "p client ID\n{1} - Text to show\n{2} - Default text (for the prompt template)";
            // 
            // radLabel8
            // 
            this.radLabel8.Location = new System.Drawing.Point(33, 53);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(50, 14);
            this.radLabel8.TabIndex = 6;
            this.radLabel8.Text = "Message";
            // 
            // radLabel9
            // 
            this.radLabel9.Location = new System.Drawing.Point(33, 26);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Size = new System.Drawing.Size(26, 14);
            this.radLabel9.TabIndex = 9;
            this.radLabel9.Text = "Title";
            // 
            // RadDialogConfiguratorUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.radTabStrip1);
            this.Name = "RadDialogConfiguratorUI";
            this.Size = new System.Drawing.Size(540, 290);
            ((System.ComponentModel.ISupportInitialize)(this.radTabStrip1)).EndInit();
            this.radTabStrip1.ResumeLayout(false);
            this.radalertTabItem.ContentPanel.ResumeLayout(false);
            this.radalertTabItem.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlertMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAlertTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            this.radconfirmTabItem.ContentPanel.ResumeLayout(false);
            this.radconfirmTabItem.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtConfirmMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConfirmTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            this.radpromptTabItem.ContentPanel.ResumeLayout(false);
            this.radpromptTabItem.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPromptAnswer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPromptMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPromptTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
