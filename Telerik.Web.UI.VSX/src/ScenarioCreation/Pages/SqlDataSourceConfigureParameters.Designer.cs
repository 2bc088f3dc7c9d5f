using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.VSX.WinControls.UI;

namespace Telerik.Web.UI.VSX.ScenarioCreation.Pages
{
    partial class SqlDataSourceConfigureParameters
    {
        private TabItem tabItem1;
        private TabItem tabItem2;
        private TabItem tabItem3;
        private TabItem tabItem4;
        private RadTabStrip radTabStrip1;
        private RadTextBox txtSelect;
        private RadTextBox txtUpdate;
        private RadButton btnInsert;
        private RadTextBox txtInsert;
        private RadTextBox txtDelete;
        private RadButton btnSelect;
        private RadButton btnUpdate;
        private RadButton btnDelete;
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
            this.radTabStrip1 = new Telerik.VSX.WinControls.UI.RadTabStrip();
            this.tabItem1 = new Telerik.VSX.WinControls.UI.TabItem();
            this.btnSelect = new Telerik.VSX.WinControls.UI.RadButton();
            this.txtSelect = new Telerik.VSX.WinControls.UI.RadTextBox();
            this.tabItem2 = new Telerik.VSX.WinControls.UI.TabItem();
            this.btnUpdate = new Telerik.VSX.WinControls.UI.RadButton();
            this.txtUpdate = new Telerik.VSX.WinControls.UI.RadTextBox();
            this.tabItem3 = new Telerik.VSX.WinControls.UI.TabItem();
            this.btnInsert = new Telerik.VSX.WinControls.UI.RadButton();
            this.txtInsert = new Telerik.VSX.WinControls.UI.RadTextBox();
            this.tabItem4 = new Telerik.VSX.WinControls.UI.TabItem();
            this.btnDelete = new Telerik.VSX.WinControls.UI.RadButton();
            this.txtDelete = new Telerik.VSX.WinControls.UI.RadTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.radTabStrip1)).BeginInit();
            this.radTabStrip1.SuspendLayout();
            this.tabItem1.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelect)).BeginInit();
            this.tabItem2.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpdate)).BeginInit();
            this.tabItem3.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnInsert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInsert)).BeginInit();
            this.tabItem4.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDelete)).BeginInit();
            this.SuspendLayout();
            // 
            // radTabStrip1
            // 
            this.radTabStrip1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.radTabStrip1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.radTabStrip1.BackColor = System.Drawing.Color.FromArgb(191, 219, 254);
            this.radTabStrip1.Items.AddRange(new Telerik.VSX.WinControls.RadItem[] {
            this.tabItem1,
            this.tabItem2,
            this.tabItem3,
            this.tabItem4});
            this.radTabStrip1.Location = new System.Drawing.Point(15, 45);
            this.radTabStrip1.Name = "radTabStrip1";
            this.radTabStrip1.ScrollOffsetStep = 5;
            this.radTabStrip1.Size = new System.Drawing.Size(520, 280);
            this.radTabStrip1.TabIndex = 6;
            this.radTabStrip1.TabScrollButtonsPosition = Telerik.VSX.WinControls.UI.TabScrollButtonsPosition.RightBottom;
            this.radTabStrip1.Text = "radTabStrip1";
            // 
            // tabItem1
            // 
            this.tabItem1.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItem1.CanFocus = true;
            this.tabItem1.Class = "TabItem";
            // 
            // tabItem1.ContentPanel
            // 
            this.tabItem1.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem1.ContentPanel.CausesValidation = true;
            this.tabItem1.ContentPanel.Controls.Add(this.btnSelect);
            this.tabItem1.ContentPanel.Controls.Add(this.txtSelect);
            this.tabItem1.ContentPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabItem1.IsSelected = true;
            this.tabItem1.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.StretchHorizontally = false;
            this.tabItem1.Text = "SELECT";

            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(353, 216);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(145, 23);
            this.btnSelect.TabIndex = 5;
            this.btnSelect.Text = "&Query Builder...";
            this.btnSelect.Click += new System.EventHandler(this.BtnSelect_Click);
            // 
            // txtSelect
            // 
            this.txtSelect.Location = new System.Drawing.Point(10, 10);
            this.txtSelect.Multiline = true;
            this.txtSelect.Name = "txtSelect";
            this.txtSelect.RootElement.StretchVertically = true;
            this.txtSelect.Size = new System.Drawing.Size(488, 200);
            this.txtSelect.TabIndex = 3;
            // 
            // tabItem2
            // 
            this.tabItem2.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItem2.CanFocus = true;
            this.tabItem2.Class = "TabItem";
            // 
            // tabItem2.ContentPanel
            // 
            this.tabItem2.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem2.ContentPanel.CausesValidation = true;
            this.tabItem2.ContentPanel.Controls.Add(this.btnUpdate);
            this.tabItem2.ContentPanel.Controls.Add(this.txtUpdate);
            this.tabItem2.ContentPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabItem2.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.StretchHorizontally = false;
            this.tabItem2.Text = "UPDATE";

            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(353, 216);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(145, 23);
            this.btnUpdate.TabIndex = 7;
            this.btnUpdate.Text = "&Query Builder...";
            this.btnUpdate.Click += new System.EventHandler(this.BtnUpdate_Click);
            // 
            // txtUpdate
            // 
            this.txtUpdate.Location = new System.Drawing.Point(10, 10);
            this.txtUpdate.Multiline = true;
            this.txtUpdate.Name = "txtUpdate";
            this.txtUpdate.RootElement.StretchVertically = true;
            this.txtUpdate.Size = new System.Drawing.Size(488, 200);
            this.txtUpdate.TabIndex = 5;
            // 
            // tabItem3
            // 
            this.tabItem3.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItem3.CanFocus = true;
            this.tabItem3.Class = "TabItem";
            // 
            // tabItem3.ContentPanel
            // 
            this.tabItem3.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem3.ContentPanel.CausesValidation = true;
            this.tabItem3.ContentPanel.Controls.Add(this.btnInsert);
            this.tabItem3.ContentPanel.Controls.Add(this.txtInsert);
            this.tabItem3.ContentPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabItem3.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabItem3.Name = "tabItem3";
            this.tabItem3.StretchHorizontally = false;
            this.tabItem3.Text = "INSERT";

            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(353, 216);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(145, 23);
            this.btnInsert.TabIndex = 6;
            this.btnInsert.Text = "&Query Builder...";
            this.btnInsert.Click += new System.EventHandler(this.BtnInsert_Click);
            // 
            // txtInsert
            // 
            this.txtInsert.Location = new System.Drawing.Point(10, 10);
            this.txtInsert.Multiline = true;
            this.txtInsert.Name = "txtInsert";
            this.txtInsert.RootElement.StretchVertically = true;
            this.txtInsert.Size = new System.Drawing.Size(488, 200);
            this.txtInsert.TabIndex = 5;
            // 
            // tabItem4
            // 
            this.tabItem4.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItem4.CanFocus = true;
            this.tabItem4.Class = "TabItem";
            // 
            // tabItem4.ContentPanel
            // 
            this.tabItem4.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabItem4.ContentPanel.CausesValidation = true;
            this.tabItem4.ContentPanel.Controls.Add(this.btnDelete);
            this.tabItem4.ContentPanel.Controls.Add(this.txtDelete);
            this.tabItem4.ContentPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabItem4.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabItem4.Name = "tabItem4";
            this.tabItem4.StretchHorizontally = false;
            this.tabItem4.Text = "DELETE";

            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(353, 216);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(145, 23);
            this.btnDelete.TabIndex = 7;
            this.btnDelete.Text = "&Query Builder...";
            this.btnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // txtDelete
            // 
            this.txtDelete.Location = new System.Drawing.Point(10, 10);
            this.txtDelete.Multiline = true;
            this.txtDelete.Name = "txtDelete";
            this.txtDelete.RootElement.StretchVertically = true;
            this.txtDelete.Size = new System.Drawing.Size(488, 200);
            this.txtDelete.TabIndex = 5;
            // 
            // SqlDataSourceConfigureParameters
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.radTabStrip1);
            this.Name = "SqlDataSourceConfigureParameters";
            this.Controls.SetChildIndex(this.radTabStrip1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.radTabStrip1)).EndInit();
            this.radTabStrip1.ResumeLayout(false);
            this.tabItem1.ContentPanel.ResumeLayout(false);
            this.tabItem1.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelect)).EndInit();
            this.tabItem2.ContentPanel.ResumeLayout(false);
            this.tabItem2.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpdate)).EndInit();
            this.tabItem3.ContentPanel.ResumeLayout(false);
            this.tabItem3.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnInsert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInsert)).EndInit();
            this.tabItem4.ContentPanel.ResumeLayout(false);
            this.tabItem4.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDelete)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
