/*
 * Wizard page that proposes a name for saving the chosen SQL connection in the project's
 * configuration and keeps that name unique among existing connection-string entries. It writes the
 * accepted name, or null when saving is turned off, into the shared SqlDataSourceCommonStorage.
 * SetStorage must run before Init, because Init reads the storage's DataConnection. The global
 * connection service is fetched from the wizard context on first use and cached. Each text edit
 * re-runs the uniqueness check, which may rewrite the text and so trigger another pass through the
 * same handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Telerik.VSX.WinControls;
using Telerik.VSX.WizardEngine;
using Telerik.WizardFramework;
using Telerik.WizardFramework.UI;

using Microsoft.VSDesigner.VSDesignerPackage;

namespace Telerik.Web.UI.VSX.ScenarioCreation.Pages
{
    internal class SqlDataSourceConnectionString : Telerik.Web.UI.VSX.ScenarioCreation.BasePages.TemplateWizardPage, Telerik.VSX.WizardEngine.IPredefinedPage<SqlDataSourceCommonStorage>
    {
        #region Fields (4) 

        private IGlobalConnectionService connectionService;
        private SqlDataSourceCommonStorage dataStorage;
        /// <summary>
        /// Database file extensions, matched against a lowercased copy of the connection string so
        /// that case does not matter.
        /// </summary>
        private List<string> databaseFileExtensions = new List<string>() { ".mdf", ".sdf", ".mdb", ".accdb" };

        #endregion Fields 

        #region Constructors (1) 

        public SqlDataSourceConnectionString()
            : base()
        {
            // The page starts out valid. InitializeComponent sets the initial text before it
            // attaches TextChanged, so that text never triggers validation.
            SetValidState(true);

            InitializeComponent();
        }

        #endregion Constructors 

        #region Properties (2) 

        public SqlDataSourceCommonStorage DataStorage
        {
            get { return dataStorage; }
        }

        private IGlobalConnectionService ConnectionService
        {
            get
            {
                // Resolved on first access and cached afterwards, so WizardContext must already be
                // set by then.
                if (connectionService == null)
                {
                    connectionService = GetGlobalConnectionService(WizardContext);
                }

                return connectionService;
            }
        }

        #endregion Properties 

        #region Methods (13) 

        /// <summary>
        /// Returns nothing through the gathered-data dictionary; this page reports its result only
        /// through DataStorage.
        /// </summary>
        public override IPropertyDataDictionary GetData()
        {
            return new PropertyDataDictionary();
        }

        /// <summary>
        /// Must be called before Init, which dereferences DataStorage.
        /// </summary>
        public void SetStorage(SqlDataSourceCommonStorage storage)
        {
            this.dataStorage = storage;
        }

        public override void Init(IWizardPageDef pageDefinition, IWizardContext wizardControlContext, IPropertyDataDictionary allGatheredData)
        {
            base.Init(pageDefinition, wizardControlContext, allGatheredData);

            // Setting the default name fires TextChanged, which may append a number and store the
            // name before the lines below run.
            SetDefaultConnectionStringName();
            chkShouldSave.Checked = true;
            // Stores whatever text the handler left, so the storage holds a name even when the
            // checkbox did not change state.
            DataStorage.ConnectionStringName = txtSaveName.Text;
        }

        protected virtual bool IsIllegalConnectionString(string connectionString)
        {

            // Returns true when the service accepts the name; the caller passes this result
            // straight to SetValidState.
            if (!ConnectionService.IsValidPropertyName(GetServiceProvider(WizardContext),
                GetProject(WizardContext), connectionString))
            {
                return false;
            }
            return true;
        }

        protected virtual bool AppSettingsPropertyExists(string connectionStringName)
        {
            DataConnection[] connections = ConnectionService.GetConnections(GetServiceProvider(WizardContext),
                GetProject(WizardContext));

            foreach (DataConnection dc in connections)
            {
                // Only entries in the connectionStrings section count, and the names are compared
                // case-sensitively.
                if (dc.Location == ConnectionLocation.ConnectionStrings && dc.Name == connectionStringName)
                {
                    return true;
                }
            }

            return false;
        }

        private IGlobalConnectionService GetGlobalConnectionService(WizardContext context)
        {
             return context.GetService<IGlobalConnectionService>();
        }

        private IServiceProvider GetServiceProvider(WizardContext context)
        {
            return context.ServiceProvider;
        }

        private EnvDTE.Project GetProject(WizardContext context)
        {
            return context.Project.DteProject;
        }

        /// <summary>
        /// Builds a default name from the database name plus "ConnectionString". With no file path
        /// and no Initial Catalog, the result is just "ConnectionString".
        /// </summary>
        private void SetDefaultConnectionStringName()
        {
            string initialKeyWord = "Initial Catalog=";
            string endToken = ";";
            string appendingString = "ConnectionString";
            string runTimeConString = DataStorage.DataConnection.RunTimeConnectionString;
            string connectionKeyWord = string.Empty;

            string lowerConString = runTimeConString.ToLower();

            foreach (string extension in databaseFileExtensions)
            {
                // For example, "...AttachDbFilename=C:\Data\Shop.mdf;..." gives the text before
                // ".mdf", and then the part after the last backslash, "Shop". The loop does not
                // stop at a match, so a later extension in the list replaces an earlier result.
                if (lowerConString.Contains(extension) && lowerConString.Contains(Path.DirectorySeparatorChar.ToString()))
                {
                    string noExtension = runTimeConString.Substring(0, lowerConString.IndexOf(extension));
                    connectionKeyWord = noExtension.Substring(noExtension.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                }
            }

            // Initial Catalog is matched case-sensitively and wins over a file name. For example,
            // "Data Source=srv;Initial Catalog=Northwind;Integrated Security=True" gives
            // "Northwind", cut at the next semicolon.
            if (runTimeConString.Contains(initialKeyWord))
            {
                connectionKeyWord = runTimeConString.Substring(runTimeConString.IndexOf(initialKeyWord)
                    + initialKeyWord.Length);

                if (connectionKeyWord.Contains(endToken))
                {
                    connectionKeyWord = connectionKeyWord.Substring(0, connectionKeyWord.IndexOf(endToken));
                }
            }
            txtSaveName.Text = connectionKeyWord+ appendingString;
        }

        private void TxtSaveName_TextChanged(object sender, EventArgs e)
        {
            // Computes the unique form of the current name before validity is set.
            string tableName = ValidifyConnectionString(txtSaveName.Text);

            this.SetValidState(IsIllegalConnectionString(txtSaveName.Text));

            // Reassigning the text fires this handler again. On that second pass the name is
            // already unique, so the else branch stores it.
            if (txtSaveName.Text != tableName)
            {
                txtSaveName.Text = tableName;
            }
            else
            {
                DataStorage.ConnectionStringName = txtSaveName.Text;
            }
        }

        /// <summary>
        /// Appends or bumps a trailing number until no connection-string entry has the name. For
        /// example, with "NorthwindConnectionString" and "NorthwindConnectionString1" existing, the
        /// input "NorthwindConnectionString" tries the suffix 1 and then 2, and returns
        /// "NorthwindConnectionString2".
        /// </summary>
        private string ValidifyConnectionString(string connectionString)
        {
            string validifiedConString = connectionString;
            if (this.AppSettingsPropertyExists(connectionString))
            {
                string appendString = GetConnectionStringString(connectionString);
                int i = GetAppendingNumber(connectionString);
                while (AppSettingsPropertyExists(validifiedConString))
                {
                    validifiedConString = String.Format("{0}{1}", appendString, i);
                    i++;
                }
            }

            return validifiedConString;
        }

        /// <summary>
        /// Continues numbering from the name's own trailing digits, so "Shop5" starts at 5 and
        /// otherwise counting starts at 1. The name must be non-empty, and int.Parse throws
        /// OverflowException for a digit run beyond the int range.
        /// </summary>
        private int GetAppendingNumber(string connectionString)
        {
            if (Char.IsDigit(connectionString[connectionString.Length - 1]))
            {
                return int.Parse(connectionString.Substring(GetConnectionStringString(connectionString).Length));
            }
            return 1;
        }

        /// <summary>
        /// Strips the trailing digits, so "Conn12" becomes "Conn"; a name without trailing digits
        /// is returned unchanged.
        /// </summary>
        private string GetConnectionStringString(string itemName)
        {
            if (Char.IsDigit(itemName[itemName.Length - 1]))
            {
                int i = itemName.Length - 1;
                while (Char.IsDigit(itemName[i]))
                {
                    i--;
                }
                itemName = itemName.Remove(i + 1);
            }

            return itemName;
        }

        /// <summary>
        /// Unchecking disables the text box and clears the stored name, so no connection is saved.
        /// Checking again restores the current text as the name.
        /// </summary>
        private void ChkShouldSave_ToggleStateChanged(object sender, EventArgs args)
        {
            this.txtSaveName.Enabled = chkShouldSave.Checked;


            if (!chkShouldSave.Checked)
            {
                dataStorage.ConnectionStringName = null;
            }
            else
            {
                DataStorage.ConnectionStringName = txtSaveName.Text;
            }
        }



        #endregion Methods 

        #region IWizardPage Members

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

        #region Windows Form Designer generated code
        /// <summary>
        /// The checkbox starts in the On state, and both event handlers are attached after the
        /// initial values are set, so building the page raises neither handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.radLabel1 = new Telerik.VSX.WinControls.UI.RadLabel();
            this.chkShouldSave = new Telerik.VSX.WinControls.UI.RadCheckBox();
            this.txtSaveName = new Telerik.VSX.WinControls.UI.RadTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShouldSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaveName)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(39, 77);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(363, 14);
            this.radLabel1.TabIndex = 61;
            this.radLabel1.Text = "Do you want to save the connection in the application configuration file?";
            // 
            // chkShouldSave
            // 
            this.chkShouldSave.AutoSize = true;
            this.chkShouldSave.DisplayStyle = Telerik.VSX.WinControls.DisplayStyle.Image;
            this.chkShouldSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.chkShouldSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(5)))), ((int)(((byte)(5)))));
            this.chkShouldSave.Location = new System.Drawing.Point(49, 107);
            this.chkShouldSave.Name = "chkShouldSave";
            this.chkShouldSave.Size = new System.Drawing.Size(140, 14);
            this.chkShouldSave.TabIndex = 62;
            this.chkShouldSave.Text = "Yes, save connection as:";
            this.chkShouldSave.ToggleState = Telerik.VSX.WinControls.Enumerations.ToggleState.On;
            this.chkShouldSave.ToggleStateChanged += new Telerik.VSX.WinControls.UI.StateChangedEventHandler(this.ChkShouldSave_ToggleStateChanged);
            // 
            // txtSaveName
            // 
            this.txtSaveName.Location = new System.Drawing.Point(39, 127);
            this.txtSaveName.Name = "txtSaveName";
            this.txtSaveName.Size = new System.Drawing.Size(413, 20);
            this.txtSaveName.TabIndex = 63;
            this.txtSaveName.Text = "ConnectionStringTextBox";
            this.txtSaveName.TextChanged += new System.EventHandler(this.TxtSaveName_TextChanged);
            // 
            // SqlDataSourceConnectionString
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.txtSaveName);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.chkShouldSave);
            this.Name = "SqlDataSourceConnectionString";
            this.Controls.SetChildIndex(this.chkShouldSave, 0);
            this.Controls.SetChildIndex(this.radLabel1, 0);
            this.Controls.SetChildIndex(this.txtSaveName, 0);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShouldSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaveName)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// These explicit interface events forward to the base page's events of the same names, so
        /// wizard subscribers end up on those base events.
        /// </summary>
        event EventHandler IWizardPage.InformationGatheringReady
        {
            add
            {
                this.InformationGatheringReady += value;
            }
            remove
            {
                this.InformationGatheringReady -= value;
            }
        }
        event EventHandler IWizardPage.ValidStateChanged
        {
            add
            {
                this.ValidStateChanged += value;
            }
            remove
            {
                this.ValidStateChanged -= value;
            }
        }
        event EventHandler IWizardPage.BusyStateChanged
        {
            add
            {
                this.BusyStateChanged += value;
            }
            remove
            {
                this.BusyStateChanged -= value;
            }
        }
        #endregion
        private System.ComponentModel.IContainer components;
        private Telerik.VSX.WinControls.UI.RadLabel radLabel1;
        private Telerik.VSX.WinControls.UI.RadCheckBox chkShouldSave;
        private Telerik.VSX.WinControls.UI.RadTextBox txtSaveName;
    }
}
