/*
 * Lets the user type or browse for an Access database file and, on every text change, writes both
 * the text as a location and an OLE DB connection into a storage object given through SetStorage.
 * Browsing opens a URL dialog rooted at the first selected project's folder, and an OK result is
 * written into the text box, which runs the same TextChanged path as typing. The connection
 * resolves the path against the folder of the project's FullPath property. SetStorage must be
 * called before any text change, since the handler writes to the storage without a null check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.ProjectConfiguration;
using Telerik.WizardFramework;
using Telerik.WizardFramework.Navigation;
using Telerik.WizardFramework.UI;
using Telerik.Web.UI.VSX.ScenarioCreation.BasePages;
using Telerik.VSX.WinControls.UI;
using Telerik.VSX.WizardEngine;
using Telerik.Web.UI.VSX.Forms;
using Telerik.Web.UI.VSX.Helpers;
using Microsoft.VSDesigner.VSDesignerPackage;
using EnvDTE;

namespace Telerik.Web.UI.VSX.ScenarioCreation.Pages
{
    /// <summary>
    /// Wizard page where the user picks an Access .mdb file; each entry updates the shared
    /// storage with both the app-relative path and a Jet OLE DB connection.
    /// </summary>
    internal class AccessDataSourceChooseDataFile : TemplateWizardPage, IPredefinedPage<AccessDataSourceCommonStorage>
    {
        /// <summary>
        /// Null until SetStorage is called; the TextChanged handler writes the location and the
        /// connection into it.
        /// </summary>
        AccessDataSourceCommonStorage dataStorage;

        private System.ComponentModel.IContainer components;
        private RadButton btnMdbBrowse;
        private RadTextBox txtMdb;
        private RadLabel lblMdb;
        private RadLabel lblMessage;

        public AccessDataSourceChooseDataFile()
        {
            InitializeComponent();
        }

        public AccessDataSourceCommonStorage DataStorage
        {
            get { return this.dataStorage; }
        }

        public void SetStorage(AccessDataSourceCommonStorage storage)
        {
            this.dataStorage = storage;
        }

        public override IPropertyDataDictionary GetData()
        {
            // The page adds no properties here; its result reaches other code only through the
            // storage object.
            return new PropertyDataDictionary();
        }

        /// <summary>
        /// Builds a Jet OLE DB 4.0 connection whose Data Source is the quoted absolute path, so
        /// paths with spaces stay one value.
        /// </summary>
        static DataConnection CreateDataConnectionFromDataFileLocation(string dataFileLocation)
        {
            // The connection name is a fixed literal; e.g. "C:\Site\App_Data\db.mdb" yields
            // Provider=Microsoft.Jet.OLEDB.4.0;Data Source="C:\Site\App_Data\db.mdb".
            DataConnection conn = new DataConnection("someRandomName", "System.Data.OleDb", string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"{0}\"", dataFileLocation));

            return conn;
        }

        /// <summary>
        /// Returns "~/" plus the path chosen in the dialog, or an empty string when the dialog is
        /// closed without OK.
        /// </summary>
        string BuildUrl(string fileextensionName, string fileextensionValue)
        {
            Project project = ProjectRetriever.GetFirstSelectedProject(WizardContext.DTE);

            // The dialog starts in the same project that SetDataConnection later resolves the path
            // against.
            ProjectDirectory startFolder = ProjectDirectory.FromProject(project);

            BuildUrlDialog form = new BuildUrlDialog(startFolder, fileextensionName, fileextensionValue);

            DialogResult result = form.ShowDialog();
            if (result == DialogResult.OK)
            {
                // E.g. a selected "App_Data/db.mdb" becomes "~/App_Data/db.mdb", and
                // SetDataConnection strips the prefix again.
                return "~/" + form.SelectedRelativeURL;
            }

            return string.Empty;
        }

        private void BtnMdbBrowse_Click(object sender, EventArgs e)
        {
            string result = BuildUrl("MDB Files (*.mdb)", ".mdb");
            // An empty result means the dialog was cancelled, so the typed text is kept as it was.
            if (!string.IsNullOrEmpty(result))
            {
                // Setting Text raises TextChanged, so storage and validity are refreshed by the
                // same handler as for typed text.
                this.txtMdb.Text = result;
            }
        }

        private void TxtMdb_TextChanged(object sender, EventArgs e)
        {
            // The connection is rebuilt before the relative location is stored, so both always
            // come from the same text.
            SetDataConnection();
            this.DataStorage.DataFileRelativeLocation = this.txtMdb.Text;
            // Any non-empty text marks the page valid, and an empty box marks it invalid.
            this.SetValidState(this.txtMdb.Text != string.Empty);
        }

        private void SetDataConnection()
        {
            Project project = ProjectRetriever.GetFirstSelectedProject(WizardContext.DTE);

            // Only a leading "~/" is stripped; e.g. "~/App_Data/db.mdb" becomes "App_Data/db.mdb",
            // which is then joined to the folder of the project file.
            String dataFileLocation = this.txtMdb.Text.IndexOf("~/") == 0 ? this.txtMdb.Text.Substring(2) : this.txtMdb.Text;
            // Path.Combine returns the second part unchanged when it is rooted, so a typed
            // "C:\data\db.mdb" is kept as is, while a relative path is joined to the project
            // folder.
            dataFileLocation = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(ProjectWrapBase.GetProjectProperty(project, "FullPath").ToString()), dataFileLocation);
            this.DataStorage.DataConnection = CreateDataConnectionFromDataFileLocation(dataFileLocation);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Click and TextChanged hookups made here are what drive the storage updates above.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnMdbBrowse = new RadButton();
            this.txtMdb = new RadTextBox();
            this.lblMdb = new RadLabel();
            this.lblMessage = new RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.btnMdbBrowse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMdb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMdb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMessage)).BeginInit();
            this.SuspendLayout();
            // 
            // btnMdbBrowse
            // 
            this.btnMdbBrowse.Location = new Point(455, 89);
            this.btnMdbBrowse.Name = "btnMdbBrowse";
            this.btnMdbBrowse.Size = new Size(75, 23);
            this.btnMdbBrowse.TabIndex = 3;
            this.btnMdbBrowse.Text = "Browse..";
            this.btnMdbBrowse.Click += new EventHandler(this.BtnMdbBrowse_Click);
            // 
            // txtMdb
            // 
            this.txtMdb.Location = new Point(22, 91);
            this.txtMdb.Name = "txtMdb";
            this.txtMdb.Size = new Size(424, 20);
            this.txtMdb.TabIndex = 4;
            this.txtMdb.TextChanged += new EventHandler(this.TxtMdb_TextChanged);
            // 
            // lblMdb
            // 
            this.lblMdb.Location = new Point(22, 69);
            this.lblMdb.Name = "lblMdb";
            this.lblMdb.Size = new Size(136, 14);
            this.lblMdb.TabIndex = 5;
            this.lblMdb.Text = "Microsoft Access data file:";
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = false;
            this.lblMessage.Location = new Point(22, 120);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.RootElement.StretchHorizontally = true;
            this.lblMessage.RootElement.StretchVertically = true;
            this.lblMessage.Size = new Size(500, 44);
            this.lblMessage.TabIndex = 6;
            this.lblMessage.Text = "Enter the relative path to a Microsoft Access database file (*.MDB)  or choose Browse to locate the file on your computer.";
            // 
            // AccessDataSourceChooseDataFile
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblMdb);
            this.Controls.Add(this.txtMdb);
            this.Controls.Add(this.btnMdbBrowse);
            this.Name = "AccessDataSourceChooseDataFile";
            this.Controls.SetChildIndex(this.btnMdbBrowse, 0);
            this.Controls.SetChildIndex(this.txtMdb, 0);
            this.Controls.SetChildIndex(this.lblMdb, 0);
            this.Controls.SetChildIndex(this.lblMessage, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btnMdbBrowse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMdb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMdb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMessage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
