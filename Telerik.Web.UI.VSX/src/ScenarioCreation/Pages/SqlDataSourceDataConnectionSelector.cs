/*
 * Lets the wizard pick a data connection and writes the choice into the shared SQL data source
 * storage. Init fills the provider list from the registered ADO.NET providers. It fills the
 * connection list with a null-valued new-connection entry followed by the project's kept
 * connections. Choosing an entry fills the provider and connection string fields, and locks them
 * for a kept connection. Any change to the three controls runs UpdateConnection, which stores the
 * connection and its name and sets the page's valid state, and GetData then reports whether the
 * save page should follow.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VSDesigner.VSDesignerPackage;
using Telerik.VSX.WinControls.UI;
using Telerik.VSX.WizardEngine;
using Telerik.Web.UI.VSX.ScenarioCreation.BasePages;
using Telerik.WizardFramework;

namespace Telerik.Web.UI.VSX.ScenarioCreation.Pages
{
    /// <summary>
    /// Wizard page where the user picks a connection the application configuration keeps, or
    /// enters a new one with its provider; a new one is offered to be saved on the next page.
    /// </summary>
    internal class SqlDataSourceDataConnectionSelector : TemplateWizardPage, IPredefinedPage<SqlDataSourceCommonStorage>
    {
        /// <summary>
        /// Text of the connection list's first entry, whose value is null; a null selected value is
        /// how every method here recognizes a new connection.
        /// </summary>
        private const string NewConnectionText = "New connection";
        /// <summary>
        /// Preselected for a new connection, and used when no provider is selected.
        /// </summary>
        private const string DefaultProviderName = "System.Data.SqlClient";

        /// <summary>
        /// Set through SetStorage, and it must be set before Init, since selecting an entry there
        /// runs UpdateConnection, which writes to it.
        /// </summary>
        private SqlDataSourceCommonStorage dataStorage;

        private System.ComponentModel.IContainer components;
        private RadLabel lblConnection;
        private RadComboBox comboConnection;
        private RadLabel lblProvider;
        private RadComboBox comboProvider;
        private RadLabel lblConnectionString;
        private RadTextBox txtConnectionString;

        public SqlDataSourceDataConnectionSelector()
        {
            InitializeComponent();
        }

        public SqlDataSourceCommonStorage DataStorage
        {
            get { return this.dataStorage; }
        }

        public void SetStorage(SqlDataSourceCommonStorage storage)
        {
            this.dataStorage = storage;
        }

        /// <summary>
        /// The connections are read once, on the first Init; going back to the page keeps the
        /// choice.
        /// </summary>
        public override void Init(IWizardPageDef pageDefinition, IWizardContext wizardControlContext, IPropertyDataDictionary allGatheredData)
        {
            base.Init(pageDefinition, wizardControlContext, allGatheredData);
            // Items left from an earlier Init mean the lists are already filled; refilling would
            // add every entry again and reset the user's choice.
            if (this.comboConnection.Items.Count > 0)
            {
                return;
            }

            foreach (DataRow provider in DbProviderFactories.GetFactoryClasses().Rows)
            {
                // The invariant name is both the text and the value, so SelectedValue can be set
                // straight from a provider name such as System.Data.SqlClient.
                this.comboProvider.Items.Add(new RadComboBoxItem((string)provider["InvariantName"], provider["InvariantName"]));
            }

            IGlobalConnectionService connectionService = this.WizardContext.GetService<IGlobalConnectionService>();
            connectionService.RefreshApplicationSettings(this.WizardContext.ServiceProvider, this.WizardContext.Project.DteProject);
            // Added first, at index 0, so the first kept connection lands at index 1.
            this.comboConnection.Items.Add(new RadComboBoxItem(NewConnectionText, null));
            foreach (DataConnection connection in connectionService.GetConnections(this.WizardContext.ServiceProvider, this.WizardContext.Project.DteProject))
            {
                DataConnectionItem item = new DataConnectionItem(connection);
                this.comboConnection.Items.Add(new RadComboBoxItem(item.ToString(), item));
            }

            // A kept connection is the likelier choice.
            this.comboConnection.SelectedIndex = this.comboConnection.Items.Count > 1 ? 1 : 0;
        }

        /// <summary>
        /// The save page is shown only for a new connection.
        /// </summary>
        public override IPropertyDataDictionary GetData()
        {
            PropertyDataDictionary result = new PropertyDataDictionary();
            result["ShouldShowSaveConnectionStringPage"] = PropertyData.Create<bool>(this.comboConnection.SelectedValue == null);
            return result;
        }

        private void ComboConnection_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataConnectionItem item = (DataConnectionItem)this.comboConnection.SelectedValue;
            bool isNew = item == null;
            this.txtConnectionString.ReadOnly = !isNew;
            this.comboProvider.Enabled = isNew;
            this.txtConnectionString.Text = isNew ? string.Empty : item.DataConnection.RunTimeConnectionString;
            this.comboProvider.SelectedValue = isNew ? DefaultProviderName : item.DataConnection.ProviderName;
            // Stores the new choice directly, whether or not setting the text and provider above
            // raised Connection_Changed.
            this.UpdateConnection();
        }

        private void Connection_Changed(object sender, EventArgs e)
        {
            this.UpdateConnection();
        }

        /// <summary>
        /// A kept connection is used under its name; a new one has no name until it is saved.
        /// </summary>
        private void UpdateConnection()
        {
            DataConnectionItem item = (DataConnectionItem)this.comboConnection.SelectedValue;
            if (item != null)
            {
                this.DataStorage.DataConnection = item.DataConnection;
                this.DataStorage.ConnectionStringName = item.DataConnection.Name;
            }
            else
            {
                // The trimmed text is used, so a string of only spaces stays empty and keeps the
                // page invalid; a missing provider falls back to the default.
                this.DataStorage.DataConnection = new DataConnection(null, (string)this.comboProvider.SelectedValue ?? DefaultProviderName, this.txtConnectionString.Text.Trim());
                this.DataStorage.ConnectionStringName = null;
            }

            // For a kept connection the check uses its stored run-time string, so a kept
            // connection with an empty string also leaves the page invalid.
            this.SetValidState(this.DataStorage.DataConnection.RunTimeConnectionString.Length > 0);
        }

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
            this.lblConnection = new RadLabel();
            this.comboConnection = new RadComboBox();
            this.lblProvider = new RadLabel();
            this.comboProvider = new RadComboBox();
            this.lblConnectionString = new RadLabel();
            this.txtConnectionString = new RadTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.lblConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblConnectionString)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConnectionString)).BeginInit();
            this.SuspendLayout();
            // 
            // lblConnection
            // 
            this.lblConnection.Location = new Point(22, 49);
            this.lblConnection.Name = "lblConnection";
            this.lblConnection.Size = new Size(420, 14);
            this.lblConnection.TabIndex = 0;
            this.lblConnection.Text = "Which data connection should your application use to connect to the database?";
            // 
            // comboConnection
            // 
            this.comboConnection.DropDownStyle = Telerik.VSX.WinControls.RadDropDownStyle.DropDownList;
            this.comboConnection.Location = new Point(22, 69);
            this.comboConnection.Name = "comboConnection";
            this.comboConnection.Size = new Size(424, 20);
            this.comboConnection.TabIndex = 1;
            this.comboConnection.SelectedIndexChanged += new EventHandler(this.ComboConnection_SelectedIndexChanged);
            // 
            // lblProvider
            // 
            this.lblProvider.Location = new Point(22, 103);
            this.lblProvider.Name = "lblProvider";
            this.lblProvider.Size = new Size(136, 14);
            this.lblProvider.TabIndex = 2;
            this.lblProvider.Text = "Data provider:";
            // 
            // comboProvider
            // 
            this.comboProvider.DropDownStyle = Telerik.VSX.WinControls.RadDropDownStyle.DropDownList;
            this.comboProvider.Location = new Point(22, 123);
            this.comboProvider.Name = "comboProvider";
            this.comboProvider.Size = new Size(424, 20);
            this.comboProvider.TabIndex = 3;
            this.comboProvider.SelectedIndexChanged += new EventHandler(this.Connection_Changed);
            // 
            // lblConnectionString
            // 
            this.lblConnectionString.Location = new Point(22, 157);
            this.lblConnectionString.Name = "lblConnectionString";
            this.lblConnectionString.Size = new Size(136, 14);
            this.lblConnectionString.TabIndex = 4;
            this.lblConnectionString.Text = "Connection string:";
            // 
            // txtConnectionString
            // 
            this.txtConnectionString.Location = new Point(22, 177);
            this.txtConnectionString.Multiline = true;
            this.txtConnectionString.Name = "txtConnectionString";
            this.txtConnectionString.Size = new Size(424, 60);
            this.txtConnectionString.TabIndex = 5;
            this.txtConnectionString.TextChanged += new EventHandler(this.Connection_Changed);
            // 
            // SqlDataSourceDataConnectionSelector
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.txtConnectionString);
            this.Controls.Add(this.lblConnectionString);
            this.Controls.Add(this.comboProvider);
            this.Controls.Add(this.lblProvider);
            this.Controls.Add(this.comboConnection);
            this.Controls.Add(this.lblConnection);
            this.Name = "SqlDataSourceDataConnectionSelector";
            this.Controls.SetChildIndex(this.lblConnection, 0);
            this.Controls.SetChildIndex(this.comboConnection, 0);
            this.Controls.SetChildIndex(this.lblProvider, 0);
            this.Controls.SetChildIndex(this.comboProvider, 0);
            this.Controls.SetChildIndex(this.lblConnectionString, 0);
            this.Controls.SetChildIndex(this.txtConnectionString, 0);
            ((System.ComponentModel.ISupportInitialize)(this.lblConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblConnectionString)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConnectionString)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
