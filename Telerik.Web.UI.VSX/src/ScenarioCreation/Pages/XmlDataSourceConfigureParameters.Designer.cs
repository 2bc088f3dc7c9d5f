namespace Telerik.Web.UI.VSX.ScenarioCreation.Pages
{
    partial class XmlDataSourceConfigureParameters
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
            this.btnXmlBrowse = new Telerik.VSX.WinControls.UI.RadButton();
            this.txtXml = new Telerik.VSX.WinControls.UI.RadTextBox();
            this.lblXml = new Telerik.VSX.WinControls.UI.RadLabel();
            this.lblXslt = new Telerik.VSX.WinControls.UI.RadLabel();
            this.txtXslt = new Telerik.VSX.WinControls.UI.RadTextBox();
            this.btnXsltBrowse = new Telerik.VSX.WinControls.UI.RadButton();
            this.lblXpath = new Telerik.VSX.WinControls.UI.RadLabel();
            this.txtXPath = new Telerik.VSX.WinControls.UI.RadTextBox();
            this.lblXsltInfo = new Telerik.VSX.WinControls.UI.RadLabel();
            this.lblXPathInfo = new Telerik.VSX.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.btnXmlBrowse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtXml)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXml)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXslt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtXslt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnXsltBrowse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXpath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtXPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXsltInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXPathInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // btnXmlBrowse
            // 
            this.btnXmlBrowse.Location = new System.Drawing.Point(455, 89);
            this.btnXmlBrowse.Name = "btnXmlBrowse";
            this.btnXmlBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnXmlBrowse.TabIndex = 3;
            this.btnXmlBrowse.Text = "Browse..";
            this.btnXmlBrowse.Click += new System.EventHandler(this.BtnXmlBrowse_Click);
            // 
            // txtXml
            // 
            this.txtXml.Location = new System.Drawing.Point(22, 91);
            this.txtXml.Name = "txtXml";
            this.txtXml.Size = new System.Drawing.Size(424, 20);
            this.txtXml.TabIndex = 4;
            // 
            // lblXml
            // 
            this.lblXml.Location = new System.Drawing.Point(22, 69);
            this.lblXml.Name = "lblXml";
            this.lblXml.Size = new System.Drawing.Size(53, 14);
            this.lblXml.TabIndex = 5;
            this.lblXml.Text = "Data File:";
            // 
            // lblXslt
            // 
            this.lblXslt.Location = new System.Drawing.Point(22, 126);
            this.lblXslt.Name = "lblXslt";
            this.lblXslt.Size = new System.Drawing.Size(80, 14);
            this.lblXslt.TabIndex = 8;
            this.lblXslt.Text = "Transform File:";
            // 
            // txtXslt
            // 
            this.txtXslt.Location = new System.Drawing.Point(22, 147);
            this.txtXslt.Name = "txtXslt";
            this.txtXslt.Size = new System.Drawing.Size(424, 20);
            this.txtXslt.TabIndex = 7;
            // 
            // btnXsltBrowse
            // 
            this.btnXsltBrowse.Location = new System.Drawing.Point(455, 145);
            this.btnXsltBrowse.Name = "btnXsltBrowse";
            this.btnXsltBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnXsltBrowse.TabIndex = 6;
            this.btnXsltBrowse.Text = "Browse..";
            this.btnXsltBrowse.Click += new System.EventHandler(this.BtnXsltBrowse_Click);
            // 
            // lblXpath
            // 
            this.lblXpath.Location = new System.Drawing.Point(22, 241);
            this.lblXpath.Name = "lblXpath";
            this.lblXpath.Size = new System.Drawing.Size(97, 14);
            this.lblXpath.TabIndex = 11;
            this.lblXpath.Text = "XPath Expression:";
            // 
            // txtXPath
            // 
            this.txtXPath.Location = new System.Drawing.Point(22, 262);
            this.txtXPath.Name = "txtXPath";
            this.txtXPath.Size = new System.Drawing.Size(424, 20);
            this.txtXPath.TabIndex = 10;
            // 
            // lblXsltInfo
            // 
            this.lblXsltInfo.Location = new System.Drawing.Point(22, 176);
            this.lblXsltInfo.Name = "lblXsltInfo";
            this.lblXsltInfo.Size = new System.Drawing.Size(517, 14);
            this.lblXsltInfo.TabIndex = 12;
            this.lblXsltInfo.Text = "A transform file describes how the structure of the XML file should be converted t" +
                "o a different structure.";
            // 
            // lblXPathInfo
            // 
            this.lblXPathInfo.Location = new System.Drawing.Point(22, 289);
            this.lblXPathInfo.Name = "lblXPathInfo";
            this.lblXPathInfo.Size = new System.Drawing.Size(494, 14);
            this.lblXPathInfo.TabIndex = 13;
            this.lblXPathInfo.Text = "An XPath expression allows you to filter the data in the XML file and return only" +
                " a subset of the file";
            // 
            // XmlDataSourceConfigureParameters
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.btnXmlBrowse);
            this.Controls.Add(this.lblXPathInfo);
            this.Controls.Add(this.lblXsltInfo);
            this.Controls.Add(this.lblXpath);
            this.Controls.Add(this.txtXPath);
            this.Controls.Add(this.lblXslt);
            this.Controls.Add(this.txtXslt);
            this.Controls.Add(this.btnXsltBrowse);
            this.Controls.Add(this.lblXml);
            this.Controls.Add(this.txtXml);
            this.Name = "XmlDataSourceConfigureParameters";
            this.Controls.SetChildIndex(this.txtXml, 0);
            this.Controls.SetChildIndex(this.lblXml, 0);
            this.Controls.SetChildIndex(this.btnXsltBrowse, 0);
            this.Controls.SetChildIndex(this.txtXslt, 0);
            this.Controls.SetChildIndex(this.lblXslt, 0);
            this.Controls.SetChildIndex(this.txtXPath, 0);
            this.Controls.SetChildIndex(this.lblXpath, 0);
            this.Controls.SetChildIndex(this.lblXsltInfo, 0);
            this.Controls.SetChildIndex(this.lblXPathInfo, 0);
            this.Controls.SetChildIndex(this.btnXmlBrowse, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btnXmlBrowse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtXml)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXml)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXslt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtXslt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnXsltBrowse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXpath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtXPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXsltInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXPathInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Telerik.VSX.WinControls.UI.RadButton btnXmlBrowse;
        private Telerik.VSX.WinControls.UI.RadTextBox txtXml;
        private Telerik.VSX.WinControls.UI.RadLabel lblXml;
        private Telerik.VSX.WinControls.UI.RadLabel lblXslt;
        private Telerik.VSX.WinControls.UI.RadTextBox txtXslt;
        private Telerik.VSX.WinControls.UI.RadButton btnXsltBrowse;
        private Telerik.VSX.WinControls.UI.RadLabel lblXpath;
        private Telerik.VSX.WinControls.UI.RadTextBox txtXPath;
        private Telerik.VSX.WinControls.UI.RadLabel lblXsltInfo;
        private Telerik.VSX.WinControls.UI.RadLabel lblXPathInfo;
    }
}
