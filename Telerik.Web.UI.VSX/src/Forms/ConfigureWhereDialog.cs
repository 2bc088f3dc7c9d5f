/*
 * Lets the user build a list of filter conditions, each pairing a column, a comparison operator
 * and a parameter source, and shows them in a grid. A caller fills the column combo with
 * SetColumns, may seed the list with SetWhereClauses, and reads the result back through
 * GetWhereClauses. The controls unlock in a chain of event handlers: picking a column fills the
 * operator combo, picking an operator writes the expression text and enables the source combo,
 * picking a source shows the parameter boxes, and typing a field fills the value and enables Add.
 * Two pieces of state are shared. whereClauses is the list shown in the grid. currentWhereClause
 * is the condition being built, and UpdateCurrentWhereClause rebuilds it from the control values
 * whenever an input changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.VSX.WinControls;
using Telerik.VSX.WinControls.UI;
using Telerik.Web.UI.VSX.ScenarioCreation;

namespace Telerik.Web.UI.VSX.Forms
{
	/// <summary>
	/// The controls are laid out left to right in the order the user fills them, and each handler
	/// enables the next control only after the one before it has a selection.
	/// </summary>
	internal class ConfigureWhereDialog : Form
	{
		/// <summary>
		/// InitializeComponent never assigns this container, so it stays null and the null check in
		/// Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private RadLabel radLabel1;
		private RadLabel radLabel2;
		private RadLabel radLabel3;
		private RadLabel radLabel4;
		private RadLabel lblFieldName;
		private RadComboBox comboColumn;
		private RadComboBox comboOperator;
		private RadLabel lblDefaultFieldValue;
		private RadComboBox comboParameterType;
		private RadGroupBox radGroupBox1;
		private RadTextBox txtField;
		private RadTextBox txtDefaultFieldValue;
		private RadLabel lblExpression;
		private RadLabel lblValue;
		private RadTextBox txtExpression;
		private RadTextBox txtValue;
		private RadButton btnCancel;
		private RadButton btnOK;
		private RadButton btnAdd;
		private RadButton btnRemove;
		private RadGridView gridViewParameters;
		/// <summary>
		/// The clause assembled from the current inputs. It is null whenever no operator or no
		/// source is selected, and BtnAdd_Click appends it exactly as it is.
		/// </summary>
		private Telerik.Web.UI.VSX.ScenarioCreation.WhereClause currentWhereClause;
		/// <summary>
		/// The working list that the grid is bound to. SetWhereClauses replaces it, and
		/// GetWhereClauses hands it out.
		/// </summary>
		private List<Telerik.Web.UI.VSX.ScenarioCreation.WhereClause> whereClauses;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and places the controls. All three combos, the parameter group, the expression
		/// and value boxes, and the OK, Add and Remove buttons start disabled, and the field boxes
		/// start hidden. The expression and value boxes are read-only, so they only ever show
		/// computed text.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigureWhereDialog));
            this.radLabel1 = new Telerik.VSX.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.VSX.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.VSX.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.VSX.WinControls.UI.RadLabel();
            this.lblFieldName = new Telerik.VSX.WinControls.UI.RadLabel();
            this.comboColumn = new Telerik.VSX.WinControls.UI.RadComboBox();
            this.comboOperator = new Telerik.VSX.WinControls.UI.RadComboBox();
            this.lblDefaultFieldValue = new Telerik.VSX.WinControls.UI.RadLabel();
            this.comboParameterType = new Telerik.VSX.WinControls.UI.RadComboBox();
            this.radGroupBox1 = new Telerik.VSX.WinControls.UI.RadGroupBox();
            this.txtDefaultFieldValue = new Telerik.VSX.WinControls.UI.RadTextBox();
            this.txtField = new Telerik.VSX.WinControls.UI.RadTextBox();
            this.lblExpression = new Telerik.VSX.WinControls.UI.RadLabel();
            this.lblValue = new Telerik.VSX.WinControls.UI.RadLabel();
            this.txtExpression = new Telerik.VSX.WinControls.UI.RadTextBox();
            this.txtValue = new Telerik.VSX.WinControls.UI.RadTextBox();
            this.btnCancel = new Telerik.VSX.WinControls.UI.RadButton();
            this.btnOK = new Telerik.VSX.WinControls.UI.RadButton();
            this.btnAdd = new Telerik.VSX.WinControls.UI.RadButton();
            this.btnRemove = new Telerik.VSX.WinControls.UI.RadButton();
            this.gridViewParameters = new Telerik.VSX.WinControls.UI.RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFieldName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboOperator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefaultFieldValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboParameterType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultFieldValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblExpression)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpression)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewParameters.MasterGridViewTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel1
            // 
            this.radLabel1.AutoSize = false;
            this.radLabel1.BackColor = System.Drawing.Color.Transparent;
            this.radLabel1.Location = new System.Drawing.Point(44, 28);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.RootElement.StretchHorizontally = true;
            this.radLabel1.RootElement.StretchVertically = true;
            this.radLabel1.Size = new System.Drawing.Size(600, 50);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = resources.GetString("radLabel1.Text");
            // 
            // radLabel2
            // 
            this.radLabel2.AutoSize = false;
            this.radLabel2.BackColor = System.Drawing.Color.Transparent;
            this.radLabel2.Location = new System.Drawing.Point(60, 100);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.RootElement.StretchHorizontally = true;
            this.radLabel2.RootElement.StretchVertically = true;
            this.radLabel2.Size = new System.Drawing.Size(48, 16);
            this.radLabel2.TabIndex = 1;
            this.radLabel2.Text = "Column";
            // 
            // radLabel3
            // 
            this.radLabel3.AutoSize = false;
            this.radLabel3.BackColor = System.Drawing.Color.Transparent;
            this.radLabel3.Location = new System.Drawing.Point(60, 156);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.RootElement.StretchHorizontally = true;
            this.radLabel3.RootElement.StretchVertically = true;
            this.radLabel3.Size = new System.Drawing.Size(67, 16);
            this.radLabel3.TabIndex = 2;
            this.radLabel3.Text = "Operator";
            // 
            // radLabel4
            // 
            this.radLabel4.AutoSize = false;
            this.radLabel4.BackColor = System.Drawing.Color.Transparent;
            this.radLabel4.Location = new System.Drawing.Point(60, 216);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.RootElement.StretchHorizontally = true;
            this.radLabel4.RootElement.StretchVertically = true;
            this.radLabel4.Size = new System.Drawing.Size(48, 16);
            this.radLabel4.TabIndex = 3;
            this.radLabel4.Text = "Source";
            // 
            // lblFieldName
            // 
            this.lblFieldName.AutoSize = false;
            this.lblFieldName.BackColor = System.Drawing.Color.Transparent;
            this.lblFieldName.Location = new System.Drawing.Point(26, 37);
            this.lblFieldName.Name = "lblFieldName";
            this.lblFieldName.RootElement.StretchHorizontally = true;
            this.lblFieldName.RootElement.StretchVertically = true;
            this.lblFieldName.Size = new System.Drawing.Size(180, 16);
            this.lblFieldName.TabIndex = 4;
            this.lblFieldName.Text = "Field id:";
            this.lblFieldName.Visible = false;
            // 
            // comboColumn
            // 
            this.comboColumn.BackColor = System.Drawing.Color.Transparent;
            this.comboColumn.DropDownStyle = Telerik.VSX.WinControls.RadDropDownStyle.DropDownList;
            this.comboColumn.Enabled = false;
            this.comboColumn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.comboColumn.Location = new System.Drawing.Point(60, 120);
            this.comboColumn.Name = "comboColumn";
            this.comboColumn.RootElement.AutoSizeMode = Telerik.VSX.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.comboColumn.Size = new System.Drawing.Size(223, 20);
            this.comboColumn.TabIndex = 5;
            this.comboColumn.Text = "";
            this.comboColumn.SelectedIndexChanged += new System.EventHandler(this.ComboColumns_SelectedIndexChanged);
            // 
            // comboOperator
            // 
            this.comboOperator.BackColor = System.Drawing.Color.Transparent;
            this.comboOperator.DropDownStyle = Telerik.VSX.WinControls.RadDropDownStyle.DropDownList;
            this.comboOperator.Enabled = false;
            this.comboOperator.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.comboOperator.Location = new System.Drawing.Point(60, 177);
            this.comboOperator.Name = "comboOperator";
            this.comboOperator.RootElement.AutoSizeMode = Telerik.VSX.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.comboOperator.Size = new System.Drawing.Size(223, 20);
            this.comboOperator.TabIndex = 6;
            this.comboOperator.Text = "";
            this.comboOperator.SelectedIndexChanged += new System.EventHandler(this.ComboOperator_SelectedIndexChanged);
            // 
            // lblDefaultFieldValue
            // 
            this.lblDefaultFieldValue.AutoSize = false;
            this.lblDefaultFieldValue.BackColor = System.Drawing.Color.Transparent;
            this.lblDefaultFieldValue.Location = new System.Drawing.Point(26, 84);
            this.lblDefaultFieldValue.Name = "lblDefaultFieldValue";
            this.lblDefaultFieldValue.RootElement.StretchHorizontally = true;
            this.lblDefaultFieldValue.RootElement.StretchVertically = true;
            this.lblDefaultFieldValue.Size = new System.Drawing.Size(180, 16);
            this.lblDefaultFieldValue.TabIndex = 7;
            this.lblDefaultFieldValue.Text = "Default value:";
            this.lblDefaultFieldValue.Visible = false;
            // 
            // comboParameterType
            // 
            this.comboParameterType.BackColor = System.Drawing.Color.Transparent;
            this.comboParameterType.DropDownStyle = Telerik.VSX.WinControls.RadDropDownStyle.DropDownList;
            this.comboParameterType.Enabled = false;
            this.comboParameterType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.comboParameterType.Location = new System.Drawing.Point(60, 237);
            this.comboParameterType.Name = "comboParameterType";
            this.comboParameterType.RootElement.AutoSizeMode = Telerik.VSX.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.comboParameterType.Size = new System.Drawing.Size(223, 20);
            this.comboParameterType.TabIndex = 8;
            this.comboParameterType.Text = "";
            this.comboParameterType.EnabledChanged += new System.EventHandler(this.ComboParameterType_EnabledChanged);
            this.comboParameterType.SelectedIndexChanged += new System.EventHandler(this.ComboParameterType_SelectedIndexChanged);
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.radGroupBox1.Controls.Add(this.txtDefaultFieldValue);
            this.radGroupBox1.Controls.Add(this.txtField);
            this.radGroupBox1.Controls.Add(this.lblFieldName);
            this.radGroupBox1.Controls.Add(this.lblDefaultFieldValue);
            this.radGroupBox1.Enabled = false;
            this.radGroupBox1.FooterImageIndex = -1;
            this.radGroupBox1.FooterImageKey = "";
            this.radGroupBox1.HeaderImageIndex = -1;
            this.radGroupBox1.HeaderImageKey = "";
            this.radGroupBox1.HeaderMargin = new System.Windows.Forms.Padding(0);
            this.radGroupBox1.HeaderText = "Parameter properties";
            this.radGroupBox1.Location = new System.Drawing.Point(355, 100);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Padding = new System.Windows.Forms.Padding(10, 20, 10, 10);
            this.radGroupBox1.Size = new System.Drawing.Size(289, 182);
            this.radGroupBox1.TabIndex = 9;
            this.radGroupBox1.Text = "Parameter properties";
            // 
            // txtDefaultFieldValue
            // 
            this.txtDefaultFieldValue.BackColor = System.Drawing.Color.Transparent;
            this.txtDefaultFieldValue.Location = new System.Drawing.Point(26, 105);
            this.txtDefaultFieldValue.Name = "txtDefaultFieldValue";
            this.txtDefaultFieldValue.Size = new System.Drawing.Size(180, 20);
            this.txtDefaultFieldValue.TabIndex = 8;
            this.txtDefaultFieldValue.Visible = false;
            this.txtDefaultFieldValue.TextChanged += new System.EventHandler(this.TxtDefaultFieldValue_TextChanged);
            // 
            // txtField
            // 
            this.txtField.BackColor = System.Drawing.Color.Transparent;
            this.txtField.Location = new System.Drawing.Point(26, 58);
            this.txtField.Name = "txtField";
            this.txtField.Size = new System.Drawing.Size(180, 20);
            this.txtField.TabIndex = 5;
            this.txtField.Visible = false;
            this.txtField.TextChanged += new System.EventHandler(this.TxtField_TextChanged);
            // 
            // lblExpression
            // 
            this.lblExpression.AutoSize = false;
            this.lblExpression.BackColor = System.Drawing.Color.Transparent;
            this.lblExpression.Enabled = false;
            this.lblExpression.Location = new System.Drawing.Point(60, 304);
            this.lblExpression.Name = "lblExpression";
            this.lblExpression.RootElement.StretchHorizontally = true;
            this.lblExpression.RootElement.StretchVertically = true;
            this.lblExpression.Size = new System.Drawing.Size(67, 16);
            this.lblExpression.TabIndex = 10;
            this.lblExpression.Text = "Expression";
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = false;
            this.lblValue.BackColor = System.Drawing.Color.Transparent;
            this.lblValue.Enabled = false;
            this.lblValue.Location = new System.Drawing.Point(355, 304);
            this.lblValue.Name = "lblValue";
            this.lblValue.RootElement.StretchHorizontally = true;
            this.lblValue.RootElement.StretchVertically = true;
            this.lblValue.Size = new System.Drawing.Size(42, 16);
            this.lblValue.TabIndex = 11;
            this.lblValue.Text = "Value";
            // 
            // txtExpression
            // 
            this.txtExpression.BackColor = System.Drawing.Color.Transparent;
            this.txtExpression.Enabled = false;
            this.txtExpression.Location = new System.Drawing.Point(60, 325);
            this.txtExpression.Name = "txtExpression";
            this.txtExpression.ReadOnly = true;
            this.txtExpression.Size = new System.Drawing.Size(223, 20);
            this.txtExpression.TabIndex = 13;
            // 
            // txtValue
            // 
            this.txtValue.BackColor = System.Drawing.Color.Transparent;
            this.txtValue.Enabled = false;
            this.txtValue.Location = new System.Drawing.Point(355, 325);
            this.txtValue.Name = "txtValue";
            this.txtValue.ReadOnly = true;
            this.txtValue.Size = new System.Drawing.Size(194, 20);
            this.txtValue.TabIndex = 14;
            this.txtValue.EnabledChanged += new System.EventHandler(this.UpdateAddButtonAvailability);
            this.txtValue.TextChanged += new System.EventHandler(this.UpdateAddButtonAvailability);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(569, 507);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(488, 507);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 16;
            this.btnOK.Text = "OK";
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.Enabled = false;
            this.btnAdd.Location = new System.Drawing.Point(569, 322);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 17;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.Transparent;
            this.btnRemove.Enabled = false;
            this.btnRemove.Location = new System.Drawing.Point(569, 371);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 18;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.BtnRemove_Click);
            // 
            // gridViewParameters
            // 
            this.gridViewParameters.BackColor = System.Drawing.Color.Transparent;
            this.gridViewParameters.Location = new System.Drawing.Point(60, 371);
            this.gridViewParameters.MasterGridViewTemplate.EnableGrouping = false;
            this.gridViewParameters.Name = "radGridView1";
            this.gridViewParameters.ReadOnly = true;
            this.gridViewParameters.ShowGroupPanel = false;
            this.gridViewParameters.Size = new System.Drawing.Size(489, 120);
            this.gridViewParameters.TabIndex = 19;
            // 
            // ConfigureWhereDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(677, 550);
            this.Controls.Add(this.gridViewParameters);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.txtExpression);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lblExpression);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.comboParameterType);
            this.Controls.Add(this.comboOperator);
            this.Controls.Add(this.comboColumn);
            this.Controls.Add(this.radLabel4);
            this.Controls.Add(this.radLabel3);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.radLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigureWhereDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ConfigureWhereDialog";
            this.Load += new System.EventHandler(this.ConfigureWhereDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFieldName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboOperator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefaultFieldValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboParameterType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultFieldValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblExpression)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpression)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewParameters.MasterGridViewTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewParameters)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#region Public

		/// <summary>
		/// The order matters: the controls must exist before the source combo is filled and before
		/// the grid is bound.
		/// </summary>
		public ConfigureWhereDialog() {			
			
			// Themes are registered before the controls are created. The Load handler applies the
			// "VSXtheme" theme by name.
			Telerik.VSX.Internal.Helpers.ThemeRegistrar.EnsureThemesRegistered();
			
			InitializeComponent();
			
			InitializeParameterTypeCombo();
			this.whereClauses = new List<Telerik.Web.UI.VSX.ScenarioCreation.WhereClause>();
			// Binds the empty list so that the grid columns exist before any later RefreshGridView
			// call.
			this.RefreshGridView();
			// Remove availability follows the grid selection, not clicks on the grid.
			this.gridViewParameters.SelectedRows.CollectionChanged += new Telerik.VSX.WinControls.Data.NotifyCollectionChangedEventHandler(this.GridViewParameters_SelectionChanged);
		}		
		
        /// <summary>
        /// Each combo item shows the column Name and carries its ColumnType as the value that
        /// ComboColumns_SelectedIndexChanged casts back to a Type. A second call with an empty list
        /// clears the items but leaves the Enabled state unchanged.
        /// </summary>
        public void SetColumns(IList<ColumnItem> columns) {
            comboColumn.Items.Clear();
            if (columns.Count != 0) {
                // Each item is cast to LinqDataSourceColumnItem. If the list is empty, the column
                // combo stays disabled and no condition can be built.
                foreach (LinqDataSourceColumnItem column in columns) {                    
                    comboColumn.Items.Add(new RadComboBoxItem(column.Name, column.ColumnType));
                }
                comboColumn.Enabled = true;
            }
        }
        
        /// <summary>
        /// The copied clauses count as used names in GetParameterName, so new parameters will not
        /// reuse their names. A null argument makes the List constructor throw
        /// ArgumentNullException.
        /// </summary>
        public void SetWhereClauses(IList<Telerik.Web.UI.VSX.ScenarioCreation.WhereClause> whereClauses) {
            // Copies the caller's list, so edits in the dialog do not change it until
            // GetWhereClauses is read.
            this.whereClauses = new List<Telerik.Web.UI.VSX.ScenarioCreation.WhereClause>(whereClauses);
            this.RefreshGridView();
        }

        public List<Telerik.Web.UI.VSX.ScenarioCreation.WhereClause> GetWhereClauses() {
            // Returns the dialog's own list instance, so later changes to it show up in the grid's
            // source.
            return this.whereClauses;
        }
        #endregion

        #region Private

        /// <summary>
        /// Each item carries its ParameterType as the value, which ChangeParameterType and
        /// UpdateCurrentWhereClause cast back to the enum.
        /// </summary>
        private void InitializeParameterTypeCombo() {            
            comboParameterType.Items.Clear();
            comboParameterType.Items.Add(new RadComboBoxItem(ParameterType.None.ToString(), ParameterType.None));
            comboParameterType.Items.Add(new RadComboBoxItem(ParameterType.Cookie.ToString(), ParameterType.Cookie));
            comboParameterType.Items.Add(new RadComboBoxItem(ParameterType.Form.ToString(), ParameterType.Form));
            comboParameterType.Items.Add(new RadComboBoxItem(ParameterType.Profile.ToString(), ParameterType.Profile));
            comboParameterType.Items.Add(new RadComboBoxItem(ParameterType.QueryString.ToString(), ParameterType.QueryString));
            comboParameterType.Items.Add(new RadComboBoxItem(ParameterType.Session.ToString(), ParameterType.Session));
            // Starts with no source selected, so the parameter group stays disabled until the user
            // chooses one.
            comboParameterType.SelectedIndex = -1;
        }

        /// <summary>
        /// Clearing the column, as ResetUI does last, tears down everything that depends on it.
        /// Picking a column rebuilds the operator list for that column's type.
        /// </summary>
        private void ComboColumns_SelectedIndexChanged(Object sender, EventArgs e) {
            if (comboColumn.SelectedIndex != -1) {
                comboOperator.Enabled = true;
                // SelectedValue is the ColumnType stored in SetColumns, so it must be a Type.
                PopulateValidOperators((Type)comboColumn.SelectedValue);
            }
            else {
                comboOperator.Enabled = false;
                comboOperator.Items.Clear();
                // Emptying txtValue fires its TextChanged handler, which disables Add.
                txtExpression.Text = string.Empty;
                txtValue.Text = string.Empty;
                txtField.Visible = false;
                txtDefaultFieldValue.Visible = false;
                lblDefaultFieldValue.Visible = false;
                lblFieldName.Visible = false;
            }
        }

        /// <summary>
        /// Every column gets EQ and NE first. For example, an int column ends up with six items
        /// (EQ, NE, GT, GE, LT, LE), and a bool column gets only EQ and NE.
        /// </summary>
        private void PopulateValidOperators(Type type) {
            comboOperator.Items.Clear();
            comboOperator.Items.Add(new RadComboBoxItem(ComparisonOperator.EQ.ToString(), ComparisonOperator.EQ));
            comboOperator.Items.Add(new RadComboBoxItem(ComparisonOperator.NE.ToString(), ComparisonOperator.NE));
            // Booleans get only equality operators. Every other type also gets the ordering
            // comparisons.
            if ((type != typeof(bool)) && (!type.IsSubclassOf(typeof(bool)))) {
                comboOperator.Items.Add(new RadComboBoxItem(ComparisonOperator.GT.ToString(), ComparisonOperator.GT));
                comboOperator.Items.Add(new RadComboBoxItem(ComparisonOperator.GE.ToString(), ComparisonOperator.GE));
                comboOperator.Items.Add(new RadComboBoxItem(ComparisonOperator.LT.ToString(), ComparisonOperator.LT));
                comboOperator.Items.Add(new RadComboBoxItem(ComparisonOperator.LE.ToString(), ComparisonOperator.LE));
            }
        }

        /// <summary>
        /// The expression, value and source controls are switched on or off together. Changing
        /// comboParameterType.Enabled also fires ComboParameterType_EnabledChanged, which enables
        /// or disables the parameter group.
        /// </summary>
        private void ComboOperator_SelectedIndexChanged(Object sender, EventArgs e) {
            bool b = !(comboOperator.SelectedIndex == -1);
            this.txtExpression.Enabled = b;
            this.lblExpression.Enabled = b;
            this.txtValue.Enabled = b;
            this.lblValue.Enabled = b;            
            this.comboParameterType.Enabled = b;

            if (b) {
                String name = ((RadComboBoxItem)this.comboColumn.SelectedItem).Text;
                String op = ((RadComboBoxItem)this.comboOperator.SelectedItem).Text;
                String parameterName = GetParameterName();
                // The operator text is the enum name. For example, column "Price" with GT and no
                // existing clauses gives "Price GT @Price".
                this.txtExpression.Text = String.Format("{0} {1} @{2}", name, op, parameterName);
                // This builds a clause only if a source is already selected; otherwise it leaves
                // currentWhereClause null.
                UpdateCurrentWhereClause();
            }
            else {
                this.txtExpression.Text = string.Empty;                
            }
          
        }

        /// <summary>
        /// Starts from the selected column's text and makes it unique against the Name of every
        /// clause in the list. For example, with "Price" already used, the first pass yields
        /// "Price1".
        /// </summary>
        private string GetParameterName() {
            List<string> usedParameterNames = new List<string>();
            string parameterName = ((RadComboBoxItem)this.comboColumn.SelectedItem).Text;
            // The names are compared exactly as they are, so two names that differ only in letter
            // case count as different.
            foreach (WhereClause whereClause in this.whereClauses) {
                usedParameterNames.Add(whereClause.Name);
            }
            int counter = 1;
            while (usedParameterNames.Contains(parameterName)) {                
                // The counter is appended to the growing name, not to the column name. If "Price"
                // and "Price1" are both taken, the result is "Price12", not "Price2".
                parameterName += counter;
                counter++;
            }
            return parameterName;
        }

        /// <summary>
        /// Add can only be enabled while txtValue is enabled and non-empty, and txtValue gets its
        /// text from currentWhereClause in TxtField_TextChanged.
        /// </summary>
        private void BtnAdd_Click(Object sender, EventArgs e) {
            this.whereClauses.Add(currentWhereClause);
            RefreshGridView();
            // The reset runs after the list grows, so the next operator pick computes its
            // parameter name against the enlarged list.
            ResetUI();
            // OK is enabled only after the list has been changed at least once.
            this.btnOK.Enabled = true;
        }

        /// <summary>
        /// Each assignment fires the matching SelectedIndexChanged handler, so the reset cascades
        /// through the same logic as a user clearing each combo.
        /// </summary>
        private void ResetUI() {
            // Resets the source first, then the operator, then the column. Clearing the column
            // last empties the operator list and hides the parameter boxes.
            this.comboParameterType.SelectedIndex = -1;
            this.comboOperator.SelectedIndex = -1;
            this.comboColumn.SelectedIndex = -1;            
        }

        /// <summary>
        /// Matching uses the Id column, which RefreshGridView hides; the value is read from the
        /// first selected row only.
        /// </summary>
        private void BtnRemove_Click(Object sender, EventArgs e) {
            // Walks backwards so that RemoveAt does not shift an unvisited item into the index
            // just checked. Every clause whose Id matches the selected row is removed, not only
            // the first one.
            for (int i = this.whereClauses.Count - 1; i > -1; i--) {
                // Assumes at least one selected row. Remove is enabled only while SelectedRows is
                // non-empty.
                if (this.whereClauses[i].Id == this.gridViewParameters.SelectedRows[0].Cells["Id"].Value.ToString()) {
                    this.whereClauses.RemoveAt(i);
                }                                
            }
            RefreshGridView();
            // Removing a clause counts as a change, so OK becomes available just as it does after
            // Add.
            this.btnOK.Enabled = true;
        }

        /// <summary>
        /// When the source is cleared, only the parameter group is disabled. The field boxes stay
        /// visible until the column itself is cleared.
        /// </summary>
        private void ComboParameterType_SelectedIndexChanged(Object sender, EventArgs e) {
            if (comboParameterType.SelectedIndex != -1) {
                UpdateCurrentWhereClause();
                ChangeParameterType((ParameterType)this.comboParameterType.SelectedValue);
            }
            else {
                this.radGroupBox1.Enabled = false;
            }
        }

        /// <summary>
        /// Prepares the parameter group for a newly chosen source: it shows the field box, empties
        /// both inputs and the value, and relabels txtField to match the source.
        /// </summary>
        private void ChangeParameterType(ParameterType selectedParameterType) {
            this.radGroupBox1.Enabled = true;
            this.txtField.Visible = true;
            this.lblFieldName.Visible = true;
            // Clearing the text fires TxtField_TextChanged. That handler ignores empty text, so no
            // clause value is written.
            this.txtField.Text = string.Empty;
            this.txtDefaultFieldValue.Text = string.Empty;
            // Add requires an enabled txtValue, so disabling it here keeps Add off until
            // UpdateCurrentWhereClause enables the box again.
            this.txtValue.Enabled = false;
            this.lblValue.Enabled = false;
            this.txtValue.Text = string.Empty;
            // Only lookup sources (Cookie, Form, Profile, QueryString, Session) have a separate
            // default value. None takes its value from txtField.
            bool isVisible = !(selectedParameterType == ParameterType.None);
            this.txtDefaultFieldValue.Visible = isVisible;
            this.lblDefaultFieldValue.Visible = isVisible;
            switch (selectedParameterType) {
                case ParameterType.Cookie:
                    this.lblFieldName.Text = "Cookie name:";
                    break;
                case ParameterType.Form:
                    this.lblFieldName.Text = "Form field:";
                    break;
                case ParameterType.None:
                    this.lblFieldName.Text = "Value:";
                    break;
                case ParameterType.Profile:
                    this.lblFieldName.Text = "Property name:";
                    break;
                case ParameterType.QueryString:
                    this.lblFieldName.Text = "QueryString field:";
                    break;
                case ParameterType.Session:
                    this.lblFieldName.Text = "Session field:";
                    break;
                // A value outside the listed cases keeps whatever label text was set before.
                default:
                    break;
            }
        }

        /// <summary>
        /// Needs both an operator and a source. The clause is created from the expression text, a
        /// freshly computed parameter name and the column's Type; its Value is read afterwards by
        /// TxtField_TextChanged.
        /// </summary>
        private void UpdateCurrentWhereClause() {
            if (comboParameterType.SelectedIndex != -1 && comboOperator.SelectedIndex != -1) {
                txtValue.Enabled = true;
                lblValue.Enabled = true;
                // The parameter name is recomputed for each rebuild, so it matches the one already
                // shown in the expression only while the clause list has not changed since the
                // operator was picked.
                this.currentWhereClause = new Telerik.Web.UI.VSX.ScenarioCreation.WhereClause(this.txtExpression.Text, GetParameterName(), (Type)this.comboColumn.SelectedValue);
                this.currentWhereClause.ParameterDescriptor.Type = ((ParameterType)this.comboParameterType.SelectedValue);
				// For a lookup source, txtField holds the key name and txtDefaultFieldValue holds
				// the fallback value. For None, txtField holds the literal value itself.
				if (this.currentWhereClause.ParameterDescriptor.Type != ParameterType.None) {
                    this.currentWhereClause.ParameterDescriptor.DefaultValue = this.txtDefaultFieldValue.Text;
					this.currentWhereClause.ParameterDescriptor.CustomProperty = this.txtField.Text;
				}
				else {
					this.currentWhereClause.ParameterDescriptor.DefaultValue = this.txtField.Text;
				}
            }
            else {
                // A null clause here means no Add is possible. The Add button also requires a
                // non-empty, enabled txtValue.
                this.currentWhereClause = null;
            }
        }

        /// <summary>
        /// One handler serves both EnabledChanged and TextChanged on txtValue, so Add is
        /// re-evaluated whenever either changes.
        /// </summary>
        private void UpdateAddButtonAvailability(Object sender, EventArgs e) {
            UpdateAddButtonAvailability();
        }

        /// <summary>
        /// Add is enabled exactly when txtValue is enabled and has text.
        /// </summary>
        private void UpdateAddButtonAvailability() {
            if (string.IsNullOrEmpty(this.txtValue.Text) || !this.txtValue.Enabled) {
                this.btnAdd.Enabled = false;
            }
            else {
                this.btnAdd.Enabled = true;
            }
        }

        private void ConfigureWhereDialog_Load(Object sender, EventArgs e) {
            // Skips theming while the form is open in the designer.
            if (!DesignMode) {
                Telerik.VSX.WinControls.ThemeResolutionService.ApplyThemeToControlTree(this, "VSXtheme");
            }
        }

        /// <summary>
        /// Fires each time ComboOperator_SelectedIndexChanged switches the source combo on or off.
        /// </summary>
        private void ComboParameterType_EnabledChanged(Object sender, EventArgs e) {
            this.radGroupBox1.Enabled = this.comboParameterType.Enabled;
            // The value box follows the source combo. ChangeParameterType later disables it again
            // until a field is entered.
            this.txtValue.Enabled = this.comboParameterType.Enabled;
            // When the combo is disabled, no type or operator is selected, so this clears
            // currentWhereClause.
            this.UpdateCurrentWhereClause();
        }

        /// <summary>
        /// Rebuilds the clause so it carries the new default value. txtValue is not refreshed here,
        /// so the shown value changes only on field edits.
        /// </summary>
        private void TxtDefaultFieldValue_TextChanged(Object sender, EventArgs e) {
            UpdateCurrentWhereClause();
        }

        /// <summary>
        /// Copies the rebuilt clause's Value into the read-only txtValue, and that text change
        /// re-evaluates the Add button.
        /// </summary>
        private void TxtField_TextChanged(Object sender, EventArgs e) {
            // An empty field is skipped. This includes the clear done in ChangeParameterType, so
            // txtValue stays empty and Add stays disabled.
            if (!string.IsNullOrEmpty(this.txtField.Text)) {
                UpdateCurrentWhereClause();
                // Depends on currentWhereClause being rebuilt just above. The field box is shown
                // only after a source is chosen.
                this.txtValue.Text = this.currentWhereClause.Value;
            }
        }

        /// <summary>
        /// Layout is suspended around the rebind and column tweaks and performed once at the end.
        /// </summary>
        private void RefreshGridView() {
            this.gridViewParameters.SuspendLayout();
            // Clearing the source first forces a rebind. Reassigning the same list instance would
            // not show added or removed items.
            this.gridViewParameters.DataSource = null;
            this.gridViewParameters.DataSource = this.whereClauses;
            // These column names come from the WhereClause property names created by auto-binding.
            // Renaming a property breaks these lookups.
            this.gridViewParameters.Columns["ParameterDescriptor"].IsVisible = false;
            this.gridViewParameters.Columns["Name"].IsVisible = false;
            this.gridViewParameters.Columns["Id"].IsVisible = false;
            // The two visible columns take 445 of the grid's 489 pixels.
            this.gridViewParameters.Columns["Expression"].Width = 200;
            this.gridViewParameters.Columns["Value"].Width = 245;
            this.gridViewParameters.PerformLayout();
        }

        /// <summary>
        /// Remove is enabled only when the grid has rows and at least one of them is selected.
        /// </summary>
        private void GridViewParameters_SelectionChanged(object sender, EventArgs e) {
            if (gridViewParameters.RowCount > 0) {
                btnRemove.Enabled = (gridViewParameters.SelectedRows.Count > 0 ? true : false);
            }
            else {
                btnRemove.Enabled = false;
            }
        }

        #endregion

    }

}
