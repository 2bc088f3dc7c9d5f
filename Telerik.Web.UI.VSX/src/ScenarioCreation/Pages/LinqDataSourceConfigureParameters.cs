/*
 * Builds one wizard page for configuring a LinqDataSource. The user picks a table from the data
 * context, then either checks columns or groups by a column or by custom text, and can set where,
 * order-by and advanced options in dialogs. Every choice is written straight into the shared
 * LinqDataSourceCommonStorage given through SetStorage, which must be set before Init. Init fills
 * the table combo and selects the first table, which cascades through ResetFields, SelectTable,
 * PopulateColumnFields and the group-by handler, ending in UpdateSelectQuery. That method sets the
 * page's valid state. GetData later reads only the storage, turns it into a descriptor and returns
 * its text with the data source type name.
 */
namespace Telerik.Web.UI.VSX.ScenarioCreation.Pages
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Text;
    using System.Web;
    using System.Windows.Forms;
    using Telerik.VSX.WinControls.UI;
    using Telerik.Web.UI.VSX.ScenarioCreation.BasePages;
    using Telerik.Web.UI.VSX.Forms;
    using Telerik.VSX.WizardEngine;
    using Telerik.WizardFramework;
    using Telerik.WizardFramework.UI;

    /// <summary>
    /// Implementing IPredefinedPage lets the wizard pass in the shared storage. DataStorage and
    /// every handler that touches storage rely on SetStorage having run first.
    /// </summary>
    internal class LinqDataSourceConfigureParameters : TemplateWizardPage, IPredefinedPage<LinqDataSourceCommonStorage>
    {
        /// <summary>
        /// Appears both as the first group-by item and as the first OrderGroupsBy item. The
        /// handlers compare item text against it exactly, so changing it changes which mode they
        /// detect.
        /// </summary>
        private const string GroupByNoneText = "[None]";
        /// <summary>
        /// Always added as the last group-by item. UpdateSelectQuery, UpdateUIGroupBy and both text
        /// handlers compare against this exact text.
        /// </summary>
        private const string GroupByCustomText = "(Custom)";
        /// <summary>
        /// Always item 0 of the column list. Both ItemCheck and BuildSelectStatementWithNoGrouping
        /// rely on that position and text.
        /// </summary>
        private const string SelectAllText = "*";

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Each item carries its LinqDataSourceTableItem as Value, which SelectedTable reads back.
        /// Its text is the table name used in the grouped select.
        /// </summary>
        private RadComboBox comboTables;
        private RadComboBox comboGroupBy;
        private RadButton btnWhere;
        private RadLabel radLabel1;
        private RadLabel radLabel2;
        private CheckedListBox checkedListBoxSelectColumns;
        private RadButton btnOrderBy;
        private RadButton btnAdvanced;
        private RadComboBox comboOrderGroupsBy;
        private RadLabel lblOrderGroupsBy;
        private RadTextBox txtCustomGroup;
        private RadLabel lblCustomGroup;
        private RadLabel lblSelect;
        private RadTextBox txtSelect;
        /// <summary>
        /// These three fixed items, with rcbiNone first, are the only entries of
        /// comboOrderGroupsBy.
        /// </summary>
        private RadComboBoxItem rcbiKey;
        private RadComboBoxItem rcbiKeyDesc;
        private RadComboBoxItem rcbiNone;
        /// <summary>
        /// Null until SetStorage is called. The page never copies it, so every edit lands in this
        /// shared object.
        /// </summary>
        private LinqDataSourceCommonStorage dataStorage;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose. The base call then handles
        /// the page and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the page and wires every handler. The column list and txtSelect share the same
        /// location and size, so UpdateUIGroupBy swaps between them by visibility.
        /// comboOrderGroupsBy, unlike the other two combos, is not set to DropDownList, and its
        /// handler listens to TextChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboTables = new RadComboBox();
            this.comboGroupBy = new RadComboBox();
            this.btnWhere = new RadButton();
            this.radLabel1 = new RadLabel();
            this.radLabel2 = new RadLabel();
            this.checkedListBoxSelectColumns = new CheckedListBox();
            this.btnOrderBy = new RadButton();
            this.btnAdvanced = new RadButton();
            this.comboOrderGroupsBy = new RadComboBox();
            this.rcbiNone = new RadComboBoxItem();
            this.rcbiKey = new RadComboBoxItem();
            this.rcbiKeyDesc = new RadComboBoxItem();
            this.lblOrderGroupsBy = new RadLabel();
            this.txtCustomGroup = new RadTextBox();
            this.lblCustomGroup = new RadLabel();
            this.lblSelect = new RadLabel();
            this.txtSelect = new RadTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.comboTables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboGroupBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnWhere)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOrderBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdvanced)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboOrderGroupsBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOrderGroupsBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCustomGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelect)).BeginInit();
            this.SuspendLayout();
            // 
            // comboTables
            // 
            this.comboTables.DropDownStyle = Telerik.VSX.WinControls.RadDropDownStyle.DropDownList;
            this.comboTables.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.comboTables.Location = new System.Drawing.Point(40, 77);
            this.comboTables.Name = "comboTables";
            this.comboTables.RootElement.AutoSizeMode = Telerik.VSX.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.comboTables.Size = new System.Drawing.Size(240, 20);
            this.comboTables.TabIndex = 3;
            this.comboTables.Text = "";
            this.comboTables.SelectedIndexChanged += new EventHandler(this.ComboTables_SelectedIndexChanged);
            // 
            // comboGroupBy
            // 
            this.comboGroupBy.DropDownStyle = Telerik.VSX.WinControls.RadDropDownStyle.DropDownList;
            this.comboGroupBy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.comboGroupBy.Location = new System.Drawing.Point(40, 127);
            this.comboGroupBy.Name = "comboGroupBy";
            this.comboGroupBy.RootElement.AutoSizeMode = Telerik.VSX.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.comboGroupBy.Size = new System.Drawing.Size(240, 20);
            this.comboGroupBy.TabIndex = 4;
            this.comboGroupBy.Text = "";
            this.comboGroupBy.SelectedIndexChanged += new EventHandler(this.ComboGroupBy_SelectedIndexChanged);
            // 
            // btnWhere
            // 
            this.btnWhere.Location = new System.Drawing.Point(450, 218);
            this.btnWhere.Name = "btnWhere";
            this.btnWhere.Size = new System.Drawing.Size(75, 23);
            this.btnWhere.TabIndex = 5;
            this.btnWhere.Text = "Where...";
            this.btnWhere.Click += new EventHandler(this.BtnWhere_Click);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(40, 57);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(36, 14);
            this.radLabel1.TabIndex = 6;
            this.radLabel1.Text = "Table:";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(40, 107);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(52, 14);
            this.radLabel2.TabIndex = 7;
            this.radLabel2.Text = "GroupBy:";
            // 
            // checkedListBoxSelectColumns
            // 
            this.checkedListBoxSelectColumns.CheckOnClick = true;
            this.checkedListBoxSelectColumns.FormattingEnabled = true;
            this.checkedListBoxSelectColumns.HorizontalScrollbar = true;
            this.checkedListBoxSelectColumns.Location = new System.Drawing.Point(40, 218);
            this.checkedListBoxSelectColumns.MultiColumn = true;
            this.checkedListBoxSelectColumns.Name = "checkedListBoxSelectColumns";
            this.checkedListBoxSelectColumns.Size = new System.Drawing.Size(374, 94);
            this.checkedListBoxSelectColumns.TabIndex = 8;
            this.checkedListBoxSelectColumns.SelectedIndexChanged += new EventHandler(this.CheckedListBoxSelectColumns_SelectedIndexChanged);
            this.checkedListBoxSelectColumns.ItemCheck += new ItemCheckEventHandler(this.CheckedListBoxColumns_ItemCheck);
            // 
            // btnOrderBy
            // 
            this.btnOrderBy.Location = new System.Drawing.Point(450, 247);
            this.btnOrderBy.Name = "btnOrderBy";
            this.btnOrderBy.Size = new System.Drawing.Size(75, 23);
            this.btnOrderBy.TabIndex = 9;
            this.btnOrderBy.Text = "OrderBy...";
            this.btnOrderBy.Click += new EventHandler(this.BtnOrderBy_Click);
            // 
            // btnAdvanced
            // 
            this.btnAdvanced.Location = new System.Drawing.Point(450, 276);
            this.btnAdvanced.Name = "btnAdvanced";
            this.btnAdvanced.Size = new System.Drawing.Size(75, 23);
            this.btnAdvanced.TabIndex = 10;
            this.btnAdvanced.Text = "Advanced...";
            this.btnAdvanced.Click += new EventHandler(this.BtnAdvanced_Click);
            // 
            // comboOrderGroupsBy
            // 
            this.comboOrderGroupsBy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.comboOrderGroupsBy.Items.AddRange(new Telerik.VSX.WinControls.RadItem[] {
            this.rcbiNone,
            this.rcbiKey,
            this.rcbiKeyDesc});
            this.comboOrderGroupsBy.Location = new System.Drawing.Point(307, 127);
            this.comboOrderGroupsBy.Name = "comboOrderGroupsBy";
            this.comboOrderGroupsBy.RootElement.AutoSizeMode = Telerik.VSX.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.comboOrderGroupsBy.Size = new System.Drawing.Size(218, 20);
            this.comboOrderGroupsBy.TabIndex = 5;
            this.comboOrderGroupsBy.Text = "";
            this.comboOrderGroupsBy.Visible = false;
            this.comboOrderGroupsBy.TextChanged += new EventHandler(this.ComboOrderGroupsBy_TextChanged);
            // 
            // rcbiNone
            // 
            this.rcbiNone.DisplayStyle = Telerik.VSX.WinControls.DisplayStyle.ImageAndText;
            this.rcbiNone.Name = "rcbiNone";
            this.rcbiNone.Text = GroupByNoneText;
            // 
            // rcbiKey
            // 
            this.rcbiKey.Name = "rcbiKey";
            this.rcbiKey.Text = "key";
            // 
            // rcbiKeyDesc
            // 
            this.rcbiKeyDesc.Name = "rcbiKeyDesc";
            this.rcbiKeyDesc.Text = "key desc";
            // 
            // lblOrderGroupsBy
            // 
            this.lblOrderGroupsBy.Location = new System.Drawing.Point(307, 107);
            this.lblOrderGroupsBy.Name = "lblOrderGroupsBy";
            this.lblOrderGroupsBy.Size = new System.Drawing.Size(87, 14);
            this.lblOrderGroupsBy.TabIndex = 11;
            this.lblOrderGroupsBy.Text = "OrderGroupsBy:";
            this.lblOrderGroupsBy.Visible = false;
            // 
            // txtCustomGroup
            // 
            this.txtCustomGroup.Location = new System.Drawing.Point(40, 172);
            this.txtCustomGroup.Name = "txtCustomGroup";
            this.txtCustomGroup.Size = new System.Drawing.Size(240, 20);
            this.txtCustomGroup.TabIndex = 12;
            this.txtCustomGroup.Visible = false;
            this.txtCustomGroup.TextChanged += new EventHandler(this.TxtCustomGroup_TextChanged);
            // 
            // lblCustomGroup
            // 
            this.lblCustomGroup.Location = new System.Drawing.Point(40, 152);
            this.lblCustomGroup.Name = "lblCustomGroup";
            this.lblCustomGroup.Size = new System.Drawing.Size(81, 14);
            this.lblCustomGroup.TabIndex = 8;
            this.lblCustomGroup.Text = "Custom Group:";
            this.lblCustomGroup.Visible = false;
            // 
            // lblSelect
            // 
            this.lblSelect.Location = new System.Drawing.Point(40, 198);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(39, 14);
            this.lblSelect.TabIndex = 13;
            this.lblSelect.Text = "Select:";
            // 
            // txtSelect
            // 
            this.txtSelect.Location = new System.Drawing.Point(40, 218);
            this.txtSelect.Multiline = true;
            this.txtSelect.Name = "txtSelect";
            this.txtSelect.RootElement.StretchVertically = true;
            this.txtSelect.Size = new System.Drawing.Size(374, 94);
            this.txtSelect.TabIndex = 18;
            this.txtSelect.Visible = false;
            this.txtSelect.TextChanged += new EventHandler(this.TxtSelect_TextChanged);
            // 
            // LinqDataSourceConfigureParameters
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.txtSelect);
            this.Controls.Add(this.lblSelect);
            this.Controls.Add(this.lblCustomGroup);
            this.Controls.Add(this.txtCustomGroup);
            this.Controls.Add(this.lblOrderGroupsBy);
            this.Controls.Add(this.comboOrderGroupsBy);
            this.Controls.Add(this.btnAdvanced);
            this.Controls.Add(this.btnOrderBy);
            this.Controls.Add(this.checkedListBoxSelectColumns);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.btnWhere);
            this.Controls.Add(this.comboTables);
            this.Controls.Add(this.comboGroupBy);
            this.Name = "LinqDataSourceConfigureParameters";
            this.Controls.SetChildIndex(this.comboGroupBy, 0);
            this.Controls.SetChildIndex(this.comboTables, 0);
            this.Controls.SetChildIndex(this.btnWhere, 0);
            this.Controls.SetChildIndex(this.radLabel1, 0);
            this.Controls.SetChildIndex(this.radLabel2, 0);
            this.Controls.SetChildIndex(this.checkedListBoxSelectColumns, 0);
            this.Controls.SetChildIndex(this.btnOrderBy, 0);
            this.Controls.SetChildIndex(this.btnAdvanced, 0);
            this.Controls.SetChildIndex(this.comboOrderGroupsBy, 0);
            this.Controls.SetChildIndex(this.lblOrderGroupsBy, 0);
            this.Controls.SetChildIndex(this.txtCustomGroup, 0);
            this.Controls.SetChildIndex(this.lblCustomGroup, 0);
            this.Controls.SetChildIndex(this.lblSelect, 0);
            this.Controls.SetChildIndex(this.txtSelect, 0);
            ((System.ComponentModel.ISupportInitialize)(this.comboTables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboGroupBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnWhere)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOrderBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAdvanced)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboOrderGroupsBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOrderGroupsBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCustomGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelect)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public LinqDataSourceConfigureParameters()
        {
            this.InitializeComponent();
            // The page starts invalid until a table and a valid selection exist.
            this.SetValidState(false);
        }

        /// <summary>
        /// Returns the same object passed to SetStorage, not a copy.
        /// </summary>
        public LinqDataSourceCommonStorage DataStorage
        {
            get
            {
                return this.dataStorage;
            }
        }

        /// <summary>
        /// This assumes a table is selected. With no selection, the cast result is null and reading
        /// Value throws.
        /// </summary>
        private LinqDataSourceTableItem SelectedTable
        {
            get
            {
                return ((RadComboBoxItem)this.comboTables.SelectedItem).Value as LinqDataSourceTableItem;
            }
        }

        /// <summary>
        /// Only stores the reference. No controls are filled until Init runs.
        /// </summary>
        public void SetStorage(LinqDataSourceCommonStorage storage)
        {
            this.dataStorage = storage;
        }

        /// <summary>
        /// The base Init runs first, then this reads DataStorage, so SetStorage must already have
        /// been called.
        /// </summary>
        public override void Init(IWizardPageDef pageDefinition, IWizardContext wizardControlContext, IPropertyDataDictionary allGatheredData)
        {
            base.Init(pageDefinition, wizardControlContext, allGatheredData);

            // The advanced options are offered only when the context type is flagged Filtered.
            this.btnAdvanced.Enabled = this.DataStorage.ContextTypeName.Filtered;

            // Filling the table combo selects index 0, which loads that table's columns and sets
            // the valid state.
            this.PopulateTables(this.GetAllTables());
        }

        /// <summary>
        /// Reads only storage, not the controls, so values the handlers have not yet written are
        /// not included.
        /// </summary>
        public override IPropertyDataDictionary GetData()
        {
            PropertyDataDictionary result = new PropertyDataDictionary();

            // The output names are looked up among the storage outputs. Only the
            // "DataSourceDefinition" and "DataSourceType" roles are filled.
            string outputArgName = DataSourceHelper.GetOutputArgumentName("DataSourceDefinition", this.DataStorage.Outputs);
            LinqDataSourceDescriptor descriptor = this.GetDescriptor();
            result[outputArgName] = PropertyData.Create<string>(descriptor.ToString());

            string typeArgName = DataSourceHelper.GetOutputArgumentName("DataSourceType", this.DataStorage.Outputs);
            // The type output is this fixed type name, whatever the user chose.
            result[typeArgName] = PropertyData.Create<string>("System.Web.UI.WebControls.LinqDataSource");

            return result;
        }

        /// <summary>
        /// The table name goes to storage first. The Where and OrderBy buttons are then enabled or
        /// disabled to match the new table.
        /// </summary>
        protected void SelectTable(LinqDataSourceTableItem selectedTable)
        {
            this.DataStorage.TableName = selectedTable.Name;
            // Where and OrderBy work only on non-enumerable columns. The select and group-by lists
            // show all columns.
            bool hasColumns = selectedTable.NonEnumerableColumns.Count > 0;
            this.btnOrderBy.Enabled = hasColumns;
            this.btnWhere.Enabled = hasColumns;
            // Filling the lists selects "[None]", which rebuilds Select for the new table.
            this.PopulateColumnFields(selectedTable.Columns);
        }

        /// <summary>
        /// Within this class it is called only for a column group, never for "[None]" or
        /// "(Custom)".
        /// </summary>
        protected void BuildSelectStatementWithGrouping(string groupName, string tableName)
        {
            this.DataStorage.GroupBy = groupName;
            // For example, grouping by Category over table Products gives "new (key as Category,
            // it as Products)". The same text goes to the read-only select box and to the storage.
            string selectStatement = string.Format("new (key as {0}, it as {1})", groupName, tableName);
            this.txtSelect.Text = selectStatement;
            this.DataStorage.Select = selectStatement;
        }

        /// <summary>
        /// Column names arrive in the order the list reports them as checked.
        /// </summary>
        protected void BuildSelectStatementWithNoGrouping(List<string> selectedColumns)
        {
            // A null Select means no column is checked. UpdateSelectQuery treats null as an
            // invalid page, which keeps the wizard from going on.
            if (selectedColumns.Count == 0)
            {
                this.DataStorage.Select = null;
                return;
            }

            // An empty string, not null, stands for "*" and leaves the page valid. The descriptor
            // then gets an empty Select instead of a projection.
            if (selectedColumns.Contains(SelectAllText))
            {
                this.DataStorage.Select = string.Empty;
                return;
            }

            // Joins the names with commas and no trailing comma. For example, Id and Name give
            // "new(Id,Name)".
            StringBuilder finalBuilder = new StringBuilder();
            for (int i = 0; i < selectedColumns.Count; i++)
            {
                if (i < selectedColumns.Count - 1)
                {
                    finalBuilder.AppendFormat("{0},", selectedColumns[i]);
                }
                else
                {
                    finalBuilder.Append(selectedColumns[i]);
                }
            }

            this.DataStorage.Select = string.Format("new({0})", finalBuilder.ToString());
        }

        /// <summary>
        /// Copies each storage value into a new descriptor, then composes the where text and its
        /// parameters from the stored clauses.
        /// </summary>
        private LinqDataSourceDescriptor GetDescriptor()
        {
            LinqDataSourceDescriptor descriptor = new LinqDataSourceDescriptor();

            // ID is set only when a data source id exists, so the descriptor keeps its own default
            // otherwise.
            if (this.DataStorage.DataSourceId != null)
            {
                descriptor.ID = this.DataStorage.DataSourceId;
            }
            descriptor.ContextTypeName = this.DataStorage.ContextTypeName.TypeName;
            descriptor.GroupBy = this.DataStorage.GroupBy;
            // The three enable flags are written as their ToString text.
            descriptor.EnableDelete = this.DataStorage.EnableDeletes.ToString();
            descriptor.EnableInsert = this.DataStorage.EnableInserts.ToString();
            descriptor.EnableUpdate = this.DataStorage.EnableUpdates.ToString();
            descriptor.OrderBy = this.DataStorage.OrderBy;
            descriptor.OrderGroupsBy = this.DataStorage.OrderGroupsBy;
            descriptor.Select = this.DataStorage.Select;
            descriptor.TableName = this.DataStorage.TableName;

            // Joins the clause expressions with " && ". The four characters cut off next are the
            // last separator. With clauses "A" and "B", the text becomes "A && B".
            StringBuilder whereStatementBuilder = new StringBuilder();
            foreach (WhereClause clause in this.DataStorage.WhereClauses)
            {
                whereStatementBuilder.AppendFormat("{0} && ", clause.Expression);
            }
            // The guard keeps Remove from running on an empty builder when there are no clauses,
            // which would throw.
            if (whereStatementBuilder.Length > 0)
            {
                whereStatementBuilder.Remove(whereStatementBuilder.Length - 4, 4);
            }
            // HtmlEncode runs here because the where text goes into markup; "&&" would otherwise
            // break it.
            descriptor.Where = HttpUtility.HtmlEncode(whereStatementBuilder.ToString());

            // Parameters are added in the same order as the clauses.
            foreach (WhereClause clause in this.DataStorage.WhereClauses)
            {
                descriptor.WhereParameters.Add(clause.ParameterDescriptor);
            }

            return descriptor;
        }

        /// <summary>
        /// An empty list leaves no table selected. No columns load, and the page stays invalid from
        /// the constructor.
        /// </summary>
        private void PopulateTables(IList<LinqDataSourceTableItem> tableItems)
        {
            this.comboTables.Items.Clear();
            foreach (LinqDataSourceTableItem tableItem in tableItems)
            {
                // The item shows the table name and keeps the table object as its Value.
                this.comboTables.Items.Add(new RadComboBoxItem(tableItem.Name, tableItem));
            }
            if (this.comboTables.Items.Count > 0)
            {
                this.comboTables.SelectedIndex = 0;
            }
        }

        private IList<LinqDataSourceTableItem> GetAllTables()
        {
            // The table list comes from the context type stored in DataStorage.
            return LinqDataSourceTableItem.GetAll(this.DataStorage.ContextTypeName.Type);
        }

        private void ComboTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the lists also drops the previous table's column checks and resets OrderBy
            // and the where clauses. Grouping values in storage are not reset here.
            this.ResetFields();
            // SelectedIndex is -1 while the combo is cleared or empty. SelectedTable would throw
            // on that null item.
            if (this.comboTables.SelectedIndex == -1)
            {
                return;
            }

            this.SelectTable(this.SelectedTable);
        }

        private void PopulateColumnFields(IList<ColumnItem> columns)
        {
            // A table with no columns leaves both lists empty. The group-by combo then has no
            // selection, so the select query is never rebuilt and the page stays invalid.
            if (columns.Count == 0)
            {
                return;
            }
            
            // Added before any column so that "*" sits at index 0.
            this.checkedListBoxSelectColumns.Items.Add(SelectAllText);
            this.comboGroupBy.Items.Add(new RadComboBoxItem(GroupByNoneText));
            foreach (ColumnItem columnItem in columns)
            {
                // Both lists get the column names in the same order, after their leading special
                // item.
                this.comboGroupBy.Items.Add(new RadComboBoxItem(columnItem.Name));
                this.checkedListBoxSelectColumns.Items.Add(columnItem.Name);
            }
            this.comboGroupBy.Items.Add(new RadComboBoxItem(GroupByCustomText));
            // Selecting "[None]" raises SelectedIndexChanged. That sets up the UI and checks the
            // page state right away.
            this.comboGroupBy.SelectedIndex = 0; // default to none option
        }

        /// <summary>
        /// Only the lists, OrderBy and the where clauses are reset. Select, GroupBy and
        /// OrderGroupsBy are rewritten once the group-by combo selects again.
        /// </summary>
        private void ResetFields()
        {
            this.checkedListBoxSelectColumns.Items.Clear();
            // If clearing raises the group-by SelectedIndexChanged, the -1 guard in that handler
            // returns early.
            this.comboGroupBy.Items.Clear();
            this.DataStorage.OrderBy = string.Empty;
            this.DataStorage.WhereClauses.Clear();
        }

        private void CheckedListBoxColumns_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Clicking "*" clears every column check. ItemCheck fires before the new state is
            // applied, so CheckedIndices still shows the old checks, and index 0 is not checked
            // yet.
            if (e.Index == 0 && e.NewValue == System.Windows.Forms.CheckState.Checked)
            {
                if (this.checkedListBoxSelectColumns.CheckedIndices.Count > 0)
                {
                    // Starts at 1 so that "*" itself is not unchecked.
                    for (int i = 1; i < this.checkedListBoxSelectColumns.Items.Count; i++)
                    {
                        this.checkedListBoxSelectColumns.SetItemChecked(i, false);
                    }
                }
            }
            else if (this.checkedListBoxSelectColumns.CheckedIndices.Contains(0) && e.NewValue == System.Windows.Forms.CheckState.Checked)
            {
                // Checking any other column while "*" is checked unchecks "*". The two are never
                // left checked together.
                this.checkedListBoxSelectColumns.SetItemChecked(0, false);
            }
        }

        /// <summary>
        /// Uses SelectedTable, so a table must be selected. The button is enabled only when that
        /// table has non-enumerable columns.
        /// </summary>
        private void BtnWhere_Click(object sender, EventArgs e)
        {
            LinqDataSourceTableItem currentTable = this.SelectedTable;
            ConfigureWhereDialog whereDialog = new ConfigureWhereDialog();
            // The dialog starts from the stored clauses, so reopening it shows the previous ones.
            whereDialog.SetColumns(currentTable.NonEnumerableColumns);
            whereDialog.SetWhereClauses(this.DataStorage.WhereClauses);
            if (whereDialog.ShowDialog() == DialogResult.OK)
            {
                // Where clauses and advanced options change only when their dialog is confirmed.
                // Cancel keeps the stored values.
                this.dataStorage.WhereClauses = whereDialog.GetWhereClauses();
            }
        }

        /// <summary>
        /// Like the Where button, this needs a selected table with non-enumerable columns.
        /// </summary>
        private void BtnOrderBy_Click(object sender, EventArgs e)
        {
            LinqDataSourceTableItem currentTable = this.SelectedTable;

            OrderByDialog orderByDialog = new OrderByDialog();
            orderByDialog.SetColumnNames(currentTable.NonEnumerableColumns);
            // A null or empty OrderBy means nothing was chosen, so the dialog opens without a
            // preset expression.
            if (!string.IsNullOrEmpty(this.DataStorage.OrderBy))
            {
                orderByDialog.SetOrderByExpression(this.DataStorage.OrderBy);
            }
            if (orderByDialog.ShowDialog() == DialogResult.OK)
            {
                this.DataStorage.OrderBy = orderByDialog.GetOrderByExpression();
            }
        }

        /// <summary>
        /// The three flags start from storage and are written back only on OK.
        /// </summary>
        private void BtnAdvanced_Click(object sender, EventArgs e)
        {
            LinqDataSourceAdvancedOptionsDialog advtOptionsDlg = new LinqDataSourceAdvancedOptionsDialog();
            advtOptionsDlg.EnableDeletes = this.DataStorage.EnableDeletes;
            advtOptionsDlg.EnableInserts = this.DataStorage.EnableInserts;
            advtOptionsDlg.EnableUpdates = this.DataStorage.EnableUpdates;
            if (advtOptionsDlg.ShowDialog() == DialogResult.OK)
            {
                this.DataStorage.EnableDeletes = advtOptionsDlg.EnableDeletes;
                this.DataStorage.EnableInserts = advtOptionsDlg.EnableInserts;
                this.DataStorage.EnableUpdates = advtOptionsDlg.EnableUpdates;
            }
        }

        private void ComboGroupBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboGroupBy.SelectedIndex == -1)
            {
                return;
            }

            // The UI update must run first. It clears txtSelect, and UpdateSelectQuery then
            // refills it for a column group. In the reverse order, the generated text would be
            // wiped.
            this.UpdateUIGroupBy();
            this.UpdateSelectQuery();
        }

        /// <summary>
        /// It runs after a group-by change, a column selection change and an OrderGroupsBy text
        /// change. Apart from the constructor, it is the only place that sets the valid state.
        /// </summary>
        private void UpdateSelectQuery()
        {
            // Index 0 of the group-by combo is always "[None]", and its last item is always
            // "(Custom)". PopulateColumnFields sets both, and the text checks below rely on them.
            if (((RadComboBoxItem)this.comboGroupBy.SelectedItem).Text == GroupByNoneText)
            {
                this.DataStorage.GroupBy = string.Empty;
                List<string> selectedColumns = new List<string>();
                foreach (object item in this.checkedListBoxSelectColumns.CheckedItems)
                {
                    // CheckedItems follows list order, so a checked "*" always comes first.
                    selectedColumns.Add(item.ToString());
                }
                this.BuildSelectStatementWithNoGrouping(selectedColumns);
                this.SetValidState(this.DataStorage.Select != null);
            }
            else
            {
                // A custom group keeps whatever GroupBy and Select the user typed. Only a column
                // group rebuilds the select statement.
                if (((RadComboBoxItem)this.comboGroupBy.SelectedItem).Text != GroupByCustomText)
                {
                    // The group-by combo text is the column name, and the table combo item text is
                    // the table name.
                    this.BuildSelectStatementWithGrouping(this.comboGroupBy.Text, ((RadComboBoxItem)this.comboTables.SelectedItem).Text);
                }
                // A grouped page is always valid, even when the custom group or select text is
                // empty.
                this.SetValidState(true);
            }
        }

        private void UpdateUIGroupBy()
        {
            if (((RadComboBoxItem)this.comboGroupBy.SelectedItem).Text == GroupByNoneText)
            {
                this.lblOrderGroupsBy.Visible = false;
                this.comboOrderGroupsBy.Visible = false;
                // Going back to "[None]" clears the order choice. When this raises TextChanged,
                // its handler also empties OrderGroupsBy in storage.
                this.comboOrderGroupsBy.SelectedIndex = -1;
                this.comboOrderGroupsBy.Text = string.Empty;
                // The column list and txtSelect take the same space, so only one is visible at a
                // time.
                this.checkedListBoxSelectColumns.Visible = true;
                this.txtSelect.Visible = false;
                this.lblCustomGroup.Visible = false;
                this.txtCustomGroup.Visible = false;
            }
            else
            {
                this.lblOrderGroupsBy.Visible = true;
                this.comboOrderGroupsBy.Visible = true;
                this.checkedListBoxSelectColumns.Visible = false;
                // The select box is cleared on every switch to a grouped mode. For a column group,
                // UpdateSelectQuery refills it right after. For a custom group, it stays empty.
                this.txtSelect.Text = string.Empty;
                this.txtSelect.Visible = true;
                bool isCustomGrouping = ((RadComboBoxItem)this.comboGroupBy.SelectedItem).Text == GroupByCustomText;
                this.lblCustomGroup.Visible = isCustomGrouping;
                // The custom group box shows only for "(Custom)". Its handler writes GroupBy on
                // each edit.
                this.txtCustomGroup.Visible = isCustomGrouping;
                // Only a custom group lets the user edit the select text. With a column group, the
                // text is generated.
                this.txtSelect.ReadOnly = !isCustomGrouping;
            }
        }

        private void TxtSelect_TextChanged(object sender, EventArgs e)
        {
            // The text also changes when a column group is built. This check keeps that generated
            // text from going to storage twice through this handler.
            if (((RadComboBoxItem)this.comboGroupBy.SelectedItem).Text == GroupByCustomText)
            {
                this.DataStorage.Select = this.txtSelect.Text;
            }
        }

        /// <summary>
        /// For a column group, GroupBy comes from BuildSelectStatementWithGrouping instead. This
        /// handler stores typed text only in custom mode.
        /// </summary>
        private void TxtCustomGroup_TextChanged(object sender, EventArgs e)
        {
            if (((RadComboBoxItem)this.comboGroupBy.SelectedItem).Text == GroupByCustomText)
            {
                this.DataStorage.GroupBy = this.txtCustomGroup.Text;
            }
        }

        /// <summary>
        /// The select is rebuilt from CheckedItems here, not in ItemCheck, where the checks would
        /// still show the old state.
        /// </summary>
        private void CheckedListBoxSelectColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateSelectQuery();
        }

        private void ComboOrderGroupsBy_TextChanged(object sender, EventArgs e)
        {
            // UpdateSelectQuery runs before "[None]" is cleared below, and the order is kept.
            // OrderGroupsBy then stores an empty string for "[None]", not the literal text.
            this.UpdateSelectQuery();
            if (this.comboOrderGroupsBy.Text == GroupByNoneText)
            {
                // Clearing the selection and the text raises TextChanged again. That second call
                // ends here because the text is empty.
                this.comboOrderGroupsBy.SelectedIndex = -1;
                this.comboOrderGroupsBy.Text = string.Empty;
            }
            // Any other text is stored as shown. For example, choosing "key desc" stores "key
            // desc".
            this.DataStorage.OrderGroupsBy = this.comboOrderGroupsBy.Text;
        }

        /// <summary>
        /// Each explicit IWizardPage event forwards to the base event of the same name. Subscribers
        /// through the interface therefore receive the base page's notifications, including those
        /// raised by SetValidState.
        /// </summary>
        event EventHandler IWizardPage.InformationGatheringReady
        {
            add { base.InformationGatheringReady += value; }
            remove { base.InformationGatheringReady -= value; }
        }

        event EventHandler IWizardPage.ValidStateChanged
        {
            add { base.ValidStateChanged += value; }
            remove { base.ValidStateChanged -= value; }
        }

        event EventHandler IWizardPage.BusyStateChanged
        {
            add { base.BusyStateChanged += value; }
            remove { base.BusyStateChanged -= value; }
        }
    }
}
