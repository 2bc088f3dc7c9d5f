/*
 * Provides a modal dialog in which the user builds a sort expression of up to three levels, each a
 * column choice plus an ascending/descending pair, and which can also parse such an expression
 * back into the controls. SetColumnNames fills all three combo boxes with "[None]" followed by the
 * column names and enables the first level. The levels are chained through NextGroup: picking a
 * real column enables the next level, and picking "[None]" disables it, with the disabling
 * cascading further down. Every combo or descending-button change rebuilds the read-only preview
 * text from GetOrderByExpression. SetColumnNames must run before SetOrderByExpression, because
 * parsed names can only select items that already exist.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Telerik.VSX.Internal.Helpers;
using Telerik.VSX.WinControls;
using Telerik.VSX.WinControls.Enumerations;
using Telerik.VSX.WinControls.UI;
using Telerik.Web.UI.VSX.ScenarioCreation;

namespace Telerik.Web.UI.VSX.Forms
{
    internal class OrderByDialog : Form
    {
        private const string NoneText = "[None]";
        /// <summary>
        /// The leading space is used both when building an expression ("Name" + " desc") and when
        /// parsing one back, so both directions depend on this exact, case-sensitive text.
        /// </summary>
        private const string DescendingString = " desc";
        private const char OrderByExpressionSeparator = ',';
        private const string FirstGroupName = "group1";
        private const string SecondGroupName = "group2";
        private const string ThirdGroupName = "group3";

        private IContainer components;
        private RadGroupBox radGroupBox1;
        private RadGroupBox radGroupBox2;
        private RadGroupBox radGroupBox3;
        private RadTextBox radTextBox1;
        private RadLabel radLabel1;
        private RadLabel radLabel2;
        private RadRadioButton rbDescending1;
        private RadRadioButton rbAscending1;
        private RadComboBox combo1;
        private RadRadioButton rbDescending2;
        private RadComboBox combo2;
        private RadRadioButton rbAscending2;
        private RadRadioButton rbDescending3;
        private RadComboBox combo3;
        private RadRadioButton rbAscending3;
        private RadButton btnOK;
        private RadButton btnCancel;
        /// <summary>
        /// Maps the three group-name keys to their control groups; the constructor fills it and it
        /// is never re-keyed afterwards.
        /// </summary>
        private Dictionary<string, BoundRadioButtonsAndComboBoxGroup> groups;
        /// <summary>
        /// Holds "[None]" at index 0 followed by the column names, so combo index 0 always means no
        /// sort for that level.
        /// </summary>
        private List<string> columnsCollection;

        protected string FirstGroupNameDictionaryKey { get { return FirstGroupName; } }

        protected string SecondGroupNameDictionaryKey { get { return SecondGroupName; } }

        protected string ThirdGroupNameDictionaryKey { get { return ThirdGroupName; } }

        protected Dictionary<string, BoundRadioButtonsAndComboBoxGroup> Groups
        {
            get { return this.groups; }
            set { this.groups = value; }
        }

        #region Constructor

        /// <summary>
        /// Creates a new instance of the OrderByDialog class.
        /// </summary>
        public OrderByDialog()
        {
            ThemeRegistrar.EnsureThemesRegistered();

            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

            this.columnsCollection = new List<string>();
            this.groups = new Dictionary<string, BoundRadioButtonsAndComboBoxGroup>();
            BoundRadioButtonsAndComboBoxGroup group1 = new BoundRadioButtonsAndComboBoxGroup(this.rbAscending1, this.rbDescending1, this.combo1);
            BoundRadioButtonsAndComboBoxGroup group2 = new BoundRadioButtonsAndComboBoxGroup(this.rbAscending2, this.rbDescending2, this.combo2);
            BoundRadioButtonsAndComboBoxGroup group3 = new BoundRadioButtonsAndComboBoxGroup(this.rbAscending3, this.rbDescending3, this.combo3);

            // Only the first two groups get a successor; the null NextGroup on group3 ends both
            // the enabling in UpdateGroups and the cascade in the Enabled setter.
            group1.NextGroup = group2;
            group2.NextGroup = group3;

            this.groups.Add(FirstGroupName, group1);
            this.groups.Add(SecondGroupName, group2);
            this.groups.Add(ThirdGroupName, group3);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.radGroupBox1 = new RadGroupBox();
            this.rbDescending1 = new RadRadioButton();
            this.rbAscending1 = new RadRadioButton();
            this.combo1 = new RadComboBox();
            this.radGroupBox2 = new RadGroupBox();
            this.rbDescending2 = new RadRadioButton();
            this.combo2 = new RadComboBox();
            this.rbAscending2 = new RadRadioButton();
            this.radGroupBox3 = new RadGroupBox();
            this.rbDescending3 = new RadRadioButton();
            this.combo3 = new RadComboBox();
            this.rbAscending3 = new RadRadioButton();
            this.radTextBox1 = new RadTextBox();
            this.radLabel1 = new RadLabel();
            this.radLabel2 = new RadLabel();
            this.btnOK = new RadButton();
            this.btnCancel = new RadButton();
            ((ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((ISupportInitialize)(this.rbDescending1)).BeginInit();
            ((ISupportInitialize)(this.rbAscending1)).BeginInit();
            ((ISupportInitialize)(this.combo1)).BeginInit();
            ((ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((ISupportInitialize)(this.rbDescending2)).BeginInit();
            ((ISupportInitialize)(this.combo2)).BeginInit();
            ((ISupportInitialize)(this.rbAscending2)).BeginInit();
            ((ISupportInitialize)(this.radGroupBox3)).BeginInit();
            this.radGroupBox3.SuspendLayout();
            ((ISupportInitialize)(this.rbDescending3)).BeginInit();
            ((ISupportInitialize)(this.combo3)).BeginInit();
            ((ISupportInitialize)(this.rbAscending3)).BeginInit();
            ((ISupportInitialize)(this.radTextBox1)).BeginInit();
            ((ISupportInitialize)(this.radLabel1)).BeginInit();
            ((ISupportInitialize)(this.radLabel2)).BeginInit();
            ((ISupportInitialize)(this.btnOK)).BeginInit();
            ((ISupportInitialize)(this.btnCancel)).BeginInit();
            this.SuspendLayout();
            //
            // radGroupBox1
            //
            this.radGroupBox1.BackColor = Color.Transparent;
            this.radGroupBox1.Controls.Add(this.rbDescending1);
            this.radGroupBox1.Controls.Add(this.rbAscending1);
            this.radGroupBox1.Controls.Add(this.combo1);
            this.radGroupBox1.FooterImageIndex = -1;
            this.radGroupBox1.FooterImageKey = "";
            this.radGroupBox1.HeaderImageIndex = -1;
            this.radGroupBox1.HeaderImageKey = "";
            this.radGroupBox1.HeaderMargin = new Padding(0);
            this.radGroupBox1.HeaderText = "Sort by";
            this.radGroupBox1.Location = new Point(23, 34);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Padding = new Padding(10, 20, 10, 10);
            this.radGroupBox1.Size = new Size(511, 67);
            this.radGroupBox1.TabIndex = 0;
            this.radGroupBox1.Text = "Sort by";
            //
            // rbDescending1
            //
            this.rbDescending1.BackColor = Color.Transparent;
            this.rbDescending1.Location = new Point(280, 40);
            this.rbDescending1.Name = "rbDescending1";
            this.rbDescending1.Size = new Size(80, 16);
            this.rbDescending1.TabIndex = 2;
            this.rbDescending1.Tag = "desc";
            this.rbDescending1.Text = "Descending";
            this.rbDescending1.ToggleStateChanged += new StateChangedEventHandler(this.RadioButtonsToggleStateChanged);
            //
            // rbAscending1
            //
            this.rbAscending1.BackColor = Color.Transparent;
            this.rbAscending1.IsChecked = true;
            this.rbAscending1.Location = new Point(280, 20);
            this.rbAscending1.Name = "rbAscending1";
            this.rbAscending1.Size = new Size(73, 16);
            this.rbAscending1.TabIndex = 1;
            this.rbAscending1.Tag = "asc";
            this.rbAscending1.Text = "Ascending";
            this.rbAscending1.ToggleState = ToggleState.On;
            //
            // combo1
            //
            this.combo1.BackColor = Color.Transparent;
            this.combo1.DropDownStyle = RadDropDownStyle.DropDownList;
            this.combo1.ForeColor = Color.FromArgb(17, 17, 17);
            this.combo1.Location = new Point(15, 30);
            this.combo1.Name = "combo1";
            this.combo1.RootElement.AutoSizeMode = RadAutoSizeMode.FitToAvailableSize;
            this.combo1.Size = new Size(207, 20);
            this.combo1.TabIndex = 0;
            this.combo1.Tag = "column";
            this.combo1.Text = "";
            this.combo1.SelectedIndexChanged += new System.EventHandler(this.Combo1_SelectedIndexChanged);
            //
            // radGroupBox2
            //
            this.radGroupBox2.BackColor = Color.Transparent;
            this.radGroupBox2.Controls.Add(this.rbDescending2);
            this.radGroupBox2.Controls.Add(this.combo2);
            this.radGroupBox2.Controls.Add(this.rbAscending2);
            this.radGroupBox2.FooterImageIndex = -1;
            this.radGroupBox2.FooterImageKey = "";
            this.radGroupBox2.HeaderImageIndex = -1;
            this.radGroupBox2.HeaderImageKey = "";
            this.radGroupBox2.HeaderMargin = new Padding(0);
            this.radGroupBox2.HeaderText = "Then by";
            this.radGroupBox2.Location = new Point(24, 110);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Padding = new Padding(10, 20, 10, 10);
            this.radGroupBox2.Size = new Size(510, 67);
            this.radGroupBox2.TabIndex = 1;
            this.radGroupBox2.Text = "Then by";
            //
            // rbDescending2
            //
            this.rbDescending2.BackColor = Color.Transparent;
            this.rbDescending2.Enabled = false;
            this.rbDescending2.Location = new Point(280, 40);
            this.rbDescending2.Name = "rbDescending2";
            this.rbDescending2.Size = new Size(80, 16);
            this.rbDescending2.TabIndex = 5;
            this.rbDescending2.Tag = "desc";
            this.rbDescending2.Text = "Descending";
            this.rbDescending2.ToggleStateChanged += new StateChangedEventHandler(this.RadioButtonsToggleStateChanged);
            //
            // combo2
            //
            this.combo2.BackColor = Color.Transparent;
            this.combo2.Enabled = false;
            this.combo2.ForeColor = Color.FromArgb(17, 17, 17);
            this.combo2.Location = new Point(15, 30);
            this.combo2.Name = "combo2";
            this.combo2.RootElement.AutoSizeMode = RadAutoSizeMode.FitToAvailableSize;
            this.combo2.Size = new Size(206, 20);
            this.combo2.TabIndex = 3;
            this.combo2.Tag = "column";
            this.combo2.Text = "";
            this.combo2.SelectedIndexChanged += new System.EventHandler(this.Combo2_SelectedIndexChanged);
            //
            // rbAscending2
            //
            this.rbAscending2.BackColor = Color.Transparent;
            this.rbAscending2.Enabled = false;
            this.rbAscending2.IsChecked = true;
            this.rbAscending2.Location = new Point(280, 20);
            this.rbAscending2.Name = "rbAscending2";
            this.rbAscending2.Size = new Size(73, 16);
            this.rbAscending2.TabIndex = 4;
            this.rbAscending2.Tag = "asc";
            this.rbAscending2.Text = "Ascending";
            this.rbAscending2.ToggleState = ToggleState.On;
            this.rbAscending2.ToggleStateChanged += new StateChangedEventHandler(this.RadioButtonsToggleStateChanged);
            //
            // radGroupBox3
            //
            this.radGroupBox3.BackColor = Color.Transparent;
            this.radGroupBox3.Controls.Add(this.rbDescending3);
            this.radGroupBox3.Controls.Add(this.combo3);
            this.radGroupBox3.Controls.Add(this.rbAscending3);
            this.radGroupBox3.FooterImageIndex = -1;
            this.radGroupBox3.FooterImageKey = "";
            this.radGroupBox3.HeaderImageIndex = -1;
            this.radGroupBox3.HeaderImageKey = "";
            this.radGroupBox3.HeaderMargin = new Padding(0);
            this.radGroupBox3.HeaderText = "Then by";
            this.radGroupBox3.Location = new Point(24, 186);
            this.radGroupBox3.Name = "radGroupBox3";
            this.radGroupBox3.Padding = new Padding(10, 20, 10, 10);
            this.radGroupBox3.Size = new Size(510, 67);
            this.radGroupBox3.TabIndex = 2;
            this.radGroupBox3.Text = "Then by";
            //
            // rbDescending3
            //
            this.rbDescending3.BackColor = Color.Transparent;
            this.rbDescending3.Enabled = false;
            this.rbDescending3.Location = new Point(280, 40);
            this.rbDescending3.Name = "rbDescending3";
            this.rbDescending3.Size = new Size(80, 16);
            this.rbDescending3.TabIndex = 8;
            this.rbDescending3.Tag = "desc";
            this.rbDescending3.Text = "Descending";
            this.rbDescending3.ToggleStateChanged += new StateChangedEventHandler(this.RadioButtonsToggleStateChanged);
            //
            // combo3
            //
            this.combo3.BackColor = Color.Transparent;
            this.combo3.Enabled = false;
            this.combo3.ForeColor = Color.FromArgb(17, 17, 17);
            this.combo3.Location = new Point(15, 30);
            this.combo3.Name = "combo3";
            this.combo3.RootElement.AutoSizeMode = RadAutoSizeMode.FitToAvailableSize;
            this.combo3.Size = new Size(206, 20);
            this.combo3.TabIndex = 6;
            this.combo3.Tag = "column";
            this.combo3.Text = "";
            this.combo3.SelectedIndexChanged += new System.EventHandler(this.Combo3_SelectedIndexChanged);
            //
            // rbAscending3
            //
            this.rbAscending3.BackColor = Color.Transparent;
            this.rbAscending3.Enabled = false;
            this.rbAscending3.IsChecked = true;
            this.rbAscending3.Location = new Point(280, 20);
            this.rbAscending3.Name = "rbAscending3";
            this.rbAscending3.Size = new Size(73, 16);
            this.rbAscending3.TabIndex = 7;
            this.rbAscending3.Tag = "asc";
            this.rbAscending3.Text = "Ascending";
            this.rbAscending3.ToggleState = ToggleState.On;
            this.rbAscending3.ToggleStateChanged += new StateChangedEventHandler(this.RadioButtonsToggleStateChanged);
            //
            // radTextBox1
            //
            this.radTextBox1.AutoScroll = true;
            this.radTextBox1.Location = new Point(23, 298);
            this.radTextBox1.Multiline = true;
            this.radTextBox1.Name = "radTextBox1";
            this.radTextBox1.ReadOnly = true;
            this.radTextBox1.RootElement.StretchVertically = true;
            this.radTextBox1.Size = new Size(511, 95);
            this.radTextBox1.TabIndex = 3;
            //
            // radLabel1
            //
            this.radLabel1.BackColor = Color.Transparent;
            this.radLabel1.Location = new Point(24, 12);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new Size(221, 14);
            this.radLabel1.TabIndex = 4;
            this.radLabel1.Text = "Specify columns you would like to order by:";
            //
            // radLabel2
            //
            this.radLabel2.BackColor = Color.Transparent;
            this.radLabel2.Location = new Point(24, 276);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new Size(104, 14);
            this.radLabel2.TabIndex = 5;
            this.radLabel2.Text = "OrderBy expession:";
            //
            // btnOK
            //
            this.btnOK.BackColor = Color.Transparent;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(365, 411);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 20);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            //
            // btnCancel
            //
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(446, 411);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 20);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            //
            // OrderByDialog
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(556, 464);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.radTextBox1);
            this.Controls.Add(this.radGroupBox3);
            this.Controls.Add(this.radGroupBox2);
            this.Controls.Add(this.radGroupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderByDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "OrderByDialog";
            this.Load += new System.EventHandler(this.OrderByDialog_Load);
            ((ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((ISupportInitialize)(this.rbDescending1)).EndInit();
            ((ISupportInitialize)(this.rbAscending1)).EndInit();
            ((ISupportInitialize)(this.combo1)).EndInit();
            ((ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            ((ISupportInitialize)(this.rbDescending2)).EndInit();
            ((ISupportInitialize)(this.combo2)).EndInit();
            ((ISupportInitialize)(this.rbAscending2)).EndInit();
            ((ISupportInitialize)(this.radGroupBox3)).EndInit();
            this.radGroupBox3.ResumeLayout(false);
            this.radGroupBox3.PerformLayout();
            ((ISupportInitialize)(this.rbDescending3)).EndInit();
            ((ISupportInitialize)(this.combo3)).EndInit();
            ((ISupportInitialize)(this.rbAscending3)).EndInit();
            ((ISupportInitialize)(this.radTextBox1)).EndInit();
            ((ISupportInitialize)(this.radLabel1)).EndInit();
            ((ISupportInitialize)(this.radLabel2)).EndInit();
            ((ISupportInitialize)(this.btnOK)).EndInit();
            ((ISupportInitialize)(this.btnCancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Public methods
        /// <summary>
        /// Sets the columns from which the user can select which to bind the order by expression to.
        /// </summary>
        /// <param name="newColumns">A collection of ColumnItem from which the names of the columns will be retrieved.</param>
        public void SetColumnNames(IList<ColumnItem> newColumns)
        {
            // The list is rebuilt, but PopulateComboBox only appends, so the combo boxes
            // themselves are not cleared here.
            this.columnsCollection.Clear();
            this.columnsCollection.Add(NoneText);
            foreach (ColumnItem column in newColumns)
            {
                this.columnsCollection.Add(column.Name);
            }

            this.PopulateComboBox(this.combo1);
            this.PopulateComboBox(this.combo2);
            this.PopulateComboBox(this.combo3);
            // Enabling the first group also selects its "[None]" item; the later groups stay
            // disabled until a real column is chosen in the level above.
            this.groups[FirstGroupName].Enabled = true;
        }

        /// <summary>
        /// Generates and returns an OrderBy expression based on the user's inputs.
        /// </summary>
        /// <returns>An OrderBy expression that can be used in SelectCommand.</returns>
        public string GetOrderByExpression()
        {
            // Levels are read strictly in order and reading stops at the first empty one, so a
            // later level never appears without all earlier ones. For example, group1 "Name"
            // descending and group2 "Age" ascending give "Name desc, Age"; if group1 is "[None]"
            // the result is an empty string whatever the other groups hold.
            StringBuilder sb = new StringBuilder();
            string expressionFnGroup = this.GetExpressionForGroup(this.groups[FirstGroupName]);

            if (!string.IsNullOrEmpty(expressionFnGroup))
            {
                sb.Append(expressionFnGroup);
                string expressionSnGroup = this.GetExpressionForGroup(this.groups[SecondGroupName]);
                if (!string.IsNullOrEmpty(expressionSnGroup))
                {
                    sb.Append(string.Format("{0} {1}", OrderByExpressionSeparator, expressionSnGroup));
                    string expressionTrGroup = this.GetExpressionForGroup(this.groups[ThirdGroupName]);
                    if (!string.IsNullOrEmpty(expressionTrGroup))
                    {
                        sb.Append(string.Format("{0} {1}", OrderByExpressionSeparator, expressionTrGroup));
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Sets the initial OrderBy expression.
        /// </summary>
        /// <param name="expression">An orderBy expression.</param>
        public void SetOrderByExpression(string expression)
        {
            // Splitting "Name desc, Age" gives "Name desc" and " Age", which the loop trims to
            // "Name desc" and "Age". A null expression throws here, and an empty string yields one
            // empty entry.
            List<string> expressions = new List<string>(expression.Split(OrderByExpressionSeparator));
            for (int i = 0; i < expressions.Count; i++)
            {
                expressions[i] = expressions[i].Trim();
            }

            // Only the first three entries are used; any further ones are ignored.
            this.PopulateExpressions(expressions);
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Generates and returns an order by expression based on the data that the user has entered in a particular group.
        /// </summary>
        /// <param name="group">A group from which to retrieve the data.</param>
        /// <returns>An OrderBy expression in this form: ColumnName, optionally followed by &quot; desc&quot;.</returns>
        private string GetExpressionForGroup(BoundRadioButtonsAndComboBoxGroup group)
        {
            // A disabled level contributes nothing even if its combo box still shows an item.
            if (!group.Enabled)
            {
                return string.Empty;
            }

            string fn = group.SelectedColumnName;

            if (string.IsNullOrEmpty(fn) || fn == NoneText)
            {
                return string.Empty;
            }

            // Produces, for example, "Age" or "Age desc".
            return string.Format("{0}{1}", group.SelectedColumnName, group.Descending ? DescendingString : string.Empty);
        }

        /// <summary>
        /// Populates dialog with the expressions passed as a parameter.
        /// </summary>
        /// <param name="expressions">Expressions that are going to be parsed apart and used to populate the dialog.</param>
        private void PopulateExpressions(List<string> expressions)
        {
            if (expressions.Count > 0)
            {
                // Selecting the column first matters: the selection change is what runs
                // UpdateGroups, which enables this level's radio buttons and the next level. The
                // Descending assignment on the next line is ignored while the radio buttons are
                // disabled.
                this.groups[FirstGroupName].SelectedColumnName = this.GetColumnNameFromExpression(expressions[0]);
                // Recognises descending only through a trailing " desc" with exact case, so "Name
                // DESC" stays ascending.
                this.groups[FirstGroupName].Descending = expressions[0].EndsWith(DescendingString);
            }
            if (expressions.Count > 1)
            {
                // This level only accepts a selection once the first level's change has enabled
                // it; a name with no matching item leaves "[None]" selected.
                this.groups[SecondGroupName].SelectedColumnName = this.GetColumnNameFromExpression(expressions[1]);
                this.groups[SecondGroupName].Descending = expressions[1].EndsWith(DescendingString);
            }
            if (expressions.Count > 2)
            {
                this.groups[ThirdGroupName].SelectedColumnName = this.GetColumnNameFromExpression(expressions[2]);
                this.groups[ThirdGroupName].Descending = expressions[2].EndsWith(DescendingString);
            }
        }

        /// <summary>
        /// Extracts the column name of an order by expression.
        /// </summary>
        /// <param name="expression">The expression to extract the column name from</param>
        /// <returns>A string representing the column name that is contained in the expression.</returns>
        private string GetColumnNameFromExpression(string expression)
        {
            // Cuts at the first " desc", so "Name desc" becomes "Name"; text without it is
            // returned unchanged.
            if (expression.Contains(DescendingString))
            {
                return expression.Substring(0, expression.IndexOf(DescendingString));
            }

            return expression;
        }

        /// <summary>
        /// Populates a combo box with values from the columnsCollection object.
        /// If it is empty, it does not perform any actions.
        /// </summary>
        /// <param name="comboBox">The specified RadComboBox to populate with data.</param>
        private void PopulateComboBox(RadComboBox comboBox)
        {
            // After SetColumnNames the list always contains at least "[None]", so this check only
            // skips work before that call.
            if (this.columnsCollection.Count != 0)
            {
                foreach (var item in this.columnsCollection)
                {
                    comboBox.Items.Add(new RadComboBoxItem(item));
                }
            }
        }

        /// <summary>
        /// Clears the values in a combo box making it empty.
        /// </summary>
        /// <param name="comboBox">The specified RadComboBox to clear.</param>
        private void ClearComboBox(RadComboBox comboBox)
        {
            comboBox.Items.Clear();
        }

        /// <summary>
        /// Each combo handler first re-enables or disables the following levels to match the new
        /// choice, then refreshes the preview, so the preview never includes a level that has just
        /// been switched off.
        /// </summary>
        private void Combo1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.UpdateGroups(this.groups[FirstGroupName]);
            this.radTextBox1.Text = this.GetOrderByExpression();
        }

        private void Combo2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.UpdateGroups(this.groups[SecondGroupName]);
            this.radTextBox1.Text = this.GetOrderByExpression();
        }

        private void Combo3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.UpdateGroups(this.groups[ThirdGroupName]);
            this.radTextBox1.Text = this.GetOrderByExpression();
        }

        private void UpdateGroups(BoundRadioButtonsAndComboBoxGroup currentGroup)
        {
            string fn = currentGroup.SelectedColumnName;
            // A level counts as used only when a real column is selected; an empty selection
            // (index -1) and "[None]" both count as unused.
            bool isItemUsed = !string.IsNullOrEmpty(fn) && !(fn == NoneText);
            if (isItemUsed)
            {
                if (currentGroup.NextGroup != null)
                {
                    currentGroup.NextGroup.Enabled = true;
                }
            }
            else
            {
                // The reset to ascending runs before the radio buttons are disabled below, because
                // the Descending setter ignores changes while they are disabled.
                currentGroup.Descending = false;
                if (currentGroup.NextGroup != null)
                {
                    // Disabling the next level also disables every level after it through the
                    // Enabled setter's cascade.
                    currentGroup.NextGroup.Enabled = false;
                }
            }
            // The sort-direction buttons are usable only while the level names a real column.
            currentGroup.RadioButtonEnabled = isItemUsed;
        }

        /// <summary>
        /// Shared by the descending buttons and the second and third ascending buttons; it only
        /// redraws the preview and never changes which levels are enabled.
        /// </summary>
        private void RadioButtonsToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            this.radTextBox1.Text = this.GetOrderByExpression();
        }

        #endregion
        #region Private classes

        protected class BoundRadioButtonsAndComboBoxGroup
        {
            private RadRadioButton ascendingRadioButton;
            private RadRadioButton descendingRadioButton;
            private RadComboBox comboBox;
            private bool enabled;

            public BoundRadioButtonsAndComboBoxGroup(RadRadioButton ascendingRadioButton, RadRadioButton descendingRadioButton, RadComboBox comboBox)
            {
                this.ascendingRadioButton = ascendingRadioButton;
                this.descendingRadioButton = descendingRadioButton;
                this.comboBox = comboBox;
                this.enabled = true; // so that it can pass the if statement
                this.Enabled = false;
            }

            public bool Enabled
            {
                get
                {
                    return this.enabled;
                }
                
                set
                {
                    // The guard makes repeated assignments of the same value do nothing, so the
                    // selection and direction are not reset unnecessarily.
                    if (this.enabled != value)
                    {
                        this.comboBox.Enabled = value;
                        this.ascendingRadioButton.Enabled = value;
                        this.descendingRadioButton.Enabled = value;
                        // Enabling or disabling a level always resets its direction to ascending.
                        this.ascendingRadioButton.IsChecked = true;
                        if (this.NextGroup != null)
                        {
                            // Setting the successor's Enabled to false recurses down the chain, so
                            // a change to any level also switches off all levels below it.
                            this.NextGroup.Enabled = false;
                        }
                        // sets the control's selection to 'None'.
                        this.comboBox.SelectedIndex = value ? 0 : -1;

                        this.enabled = value;
                    }
                }
            }

            public string SelectedColumnName
            {
                get
                {
                    // With no item selected, for example after the level is disabled and the index
                    // is set to -1, an empty string is returned instead of null.
                    object sci = this.comboBox.SelectedItem;
                    if (sci == null)
                    {
                        return string.Empty;
                    }
                    return ((RadComboBoxItem)sci).Text;
                }

                set
                {
                    // A null or empty name clears the selection entirely rather than choosing
                    // "[None]".
                    if (string.IsNullOrEmpty(value))
                    {
                        this.comboBox.SelectedIndex = -1;
                        return;
                    }
                    // The match is by exact text. The loop does not stop at the first match, so if
                    // names repeat, the last matching item wins. If no item matches, the current
                    // selection is left as it was.
                    foreach (RadComboBoxItem i in this.comboBox.Items)
                    {
                        if (i.Text == value)
                        {
                            this.comboBox.SelectedItem = i;
                        }
                    }
                }
            }

            public bool Descending
            {
                // Reads the checked state even while the buttons are disabled.
                get { return this.descendingRadioButton.IsChecked; }

                set
                {
                    // Requests made while the buttons are disabled are dropped silently, which is
                    // why callers must enable a level (by selecting a column) before setting its
                    // direction.
                    if (this.RadioButtonEnabled)
                    {
                        if (value)
                        {
                            this.descendingRadioButton.IsChecked = true;
                        }
                        else
                        {
                            this.ascendingRadioButton.IsChecked = true;
                        }
                    }
                }
            }

            public bool RadioButtonEnabled
            {
                // Only the ascending button is checked here; the setter always changes both
                // buttons together, so they stay in step.
                get { return this.ascendingRadioButton.Enabled; }

                set
                {
                    this.ascendingRadioButton.Enabled = value;
                    this.descendingRadioButton.Enabled = value;
                }
            }

            /// <summary>
            /// The level after this one, or null for the last; both the enabling in UpdateGroups
            /// and the disabling cascade follow this link.
            /// </summary>
            public BoundRadioButtonsAndComboBoxGroup NextGroup { get; set; }
        }

        private void OrderByDialog_Load(object sender, System.EventArgs e)
        {
            // In the designer the theme is left alone; at run time the named theme is applied to
            // the whole control tree once the form loads.
            if (!this.DesignMode)
            {
                ThemeResolutionService.ApplyThemeToControlTree(this, "VSXtheme");
            }
        }
        #endregion
    }
}
