/*
 * Lets the user edit four data source commands, SELECT, UPDATE, INSERT and DELETE, one per tab,
 * each in a multiline text box with a Query Builder button. A derived page supplies the shared
 * storage through SetStorage. Each button first checks the storage's connection by opening it,
 * then opens the query builder seeded with that tab's current text and writes the result back on a
 * single line. The connection check also drives the page's valid state: a failed open marks the
 * page invalid and shows the error, and a later successful check marks it valid again. Derived
 * pages read and write the commands through the four query properties, which go straight to the
 * text boxes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.VSX.WinControls.UI;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.UI;
using Telerik.WizardFramework;
using Telerik.Web.UI.VSX.ScenarioCreation.BasePages;
using EnvDTE;

namespace Telerik.Web.UI.VSX.ScenarioCreation.Pages
{
	/// <summary>
    /// Wizard page for configuring the SELECT, UPDATE, INSERT and DELETE commands of a SQL data source.
	/// </summary>
    internal partial class SqlDataSourceConfigureParameters : TemplateWizardPage
	{
        /// <summary>
        /// Set only through SetStorage. It must be set before any Query Builder button is clicked,
        /// because ValidateConnection reads DataStorage.DataConnection.
        /// </summary>
        IDatabaseDataSourceCommonStorage dataStorage;

        #region [Constructor]

        public SqlDataSourceConfigureParameters()
        {
            InitializeComponent();

            // Adding the tab strip to the base page's info panel moves it out of this control's
            // own Controls, since a control has one parent. The location set next is therefore
            // relative to that panel.
            AddToPanel( this.radTabStrip1 );
            this.radTabStrip1.Location = new Point( 4, 7 );

            // The page starts valid. Only a failed connection check in ValidateConnection turns it
            // invalid.
            SetValidState(true);

            this.radTabStrip1.SelectFirstVisibleItem();
        }

        #endregion

        #region [Public members]

        public virtual IDatabaseDataSourceCommonStorage DataStorage
        {
            get
            {
                return this.dataStorage;
            }
        }

        /// <summary>
        /// These four properties hold no state of their own. Reads and writes go directly to the
        /// matching tab's text box.
        /// </summary>
        protected string SelectQuery
        {
            get { return this.txtSelect.Text; }
            set { this.txtSelect.Text = value; }
        }

        protected string UpdateQuery
        {
            get { return this.txtUpdate.Text; }
            set { this.txtUpdate.Text = value; }
        }

        protected string InsertQuery
        {
            get { return this.txtInsert.Text; }
            set { this.txtInsert.Text = value; }
        }

        protected string DeleteQuery
        {
            get { return this.txtDelete.Text; }
            set { this.txtDelete.Text = value; }
        }

        #endregion

        #region [Public overrides]

        public override void Init(IWizardPageDef pageDefinition, IWizardContext wizardControlContext, IPropertyDataDictionary allGatheredData)
        {
            // Must run first, since WizardContext below returns the context that base.Init stores.
            base.Init(pageDefinition, wizardControlContext, allGatheredData);

            var globalConnectionService = (Microsoft.VSDesigner.VSDesignerPackage.IGlobalConnectionService)this.WizardContext.GetService<Microsoft.VSDesigner.VSDesignerPackage.IGlobalConnectionService>();
        }

        #endregion

        protected void SetStorage( IDatabaseDataSourceCommonStorage storage )
        {
            this.dataStorage = storage;
        }

        /// <summary>
        /// Each of the four handlers follows the same pattern: check the connection, then open the
        /// builder for its operation against its own tab's text box.
        /// </summary>
        void BtnSelect_Click( object sender, EventArgs e )
        {
            if( !ValidateConnection() )
                return;
            ExecuteQueryBuilder( CommandOperation.Select, this.txtSelect );
        }

        void BtnUpdate_Click( object sender, EventArgs e )
        {
            if( !ValidateConnection() )
                return;
            ExecuteQueryBuilder( CommandOperation.Update, this.txtUpdate );
        }

        void BtnInsert_Click( object sender, EventArgs e )
        {
            if( !ValidateConnection() )
                return;
            ExecuteQueryBuilder( CommandOperation.Insert, this.txtInsert );
        }

        void BtnDelete_Click( object sender, EventArgs e )
        {
            if( !ValidateConnection() )
                return;
            this.ExecuteQueryBuilder( CommandOperation.Delete, this.txtDelete );
        }

        void ExecuteQueryBuilder(CommandOperation commandOperation, RadTextBox textBox)
        {
            // The text box's current command is handed in, so the builder starts from what the
            // user already typed.
            SqlDataSourceQueryBuilder queryBuilder = new SqlDataSourceQueryBuilder( 
                this.WizardContext.ServiceProvider, 
                this.DataStorage, 
                commandOperation, 
                textBox.Text );

            // Without the builder, or on Cancel, the text box keeps its previous command.
            if (!queryBuilder.IsAvailable || queryBuilder.ShowDialog() == DialogResult.Cancel)
                return;

            // Collapses every run of whitespace, newlines included, into one space and trims the
            // ends. For example, "SELECT *\r\n  FROM T\n" becomes "SELECT * FROM T".
            textBox.Text = System.Text.RegularExpressions.Regex.Replace(queryBuilder.SqlText, @"\s+", " ").Trim();               
        }

        bool ValidateConnection()
        {
            // Only OleDb and SqlClient connections are opened for testing. Any other provider name
            // passes without a check, and the page is valid.
            if( DataStorage.DataConnection == null )
                return false;

            switch( DataStorage.DataConnection.ProviderName )
            {
                case "System.Data.OleDb":
                    OleDbConnection odbConnection = new OleDbConnection( DataStorage.DataConnection.DesignTimeConnectionString );

                    try
                    {
                        // Marking the page valid before Open clears an invalid state left by an
                        // earlier failed check. Only OleDbException is caught here; other
                        // exception types reach the caller.
                        SetValidState(true);
                        odbConnection.Open();
                    }
                    catch( OleDbException exception )
                    {
                        SetValidState(false);
                        MessageBox.Show( exception.Message, "Please make sure the connection settings are correct", MessageBoxButtons.OK, MessageBoxIcon.Error );
                        return false;
                    }
                    finally
                    {
                        // Runs whether or not Open succeeded, so a connection opened only for
                        // testing is never left open.
                        odbConnection.Close();
                    }
                    break;

                case "System.Data.SqlClient":
                    SqlConnection sqlConnection = new SqlConnection( DataStorage.DataConnection.DesignTimeConnectionString );

                    try
                    {
                        SetValidState(true);
                        sqlConnection.Open();
                    }
                    catch( SqlException exception )
                    {
                        SetValidState(false);
                        MessageBox.Show( exception.Message, "Please make sure the connection settings are correct", MessageBoxButtons.OK, MessageBoxIcon.Error );
                        return false;
                    }
                    finally
                    {
                        sqlConnection.Close();
                    }
                    break;
            }
            // Reached after a successful open or for an unlisted provider, and the page is marked
            // valid in both cases.
            SetValidState(true);
            return true;
        }

    }
}
