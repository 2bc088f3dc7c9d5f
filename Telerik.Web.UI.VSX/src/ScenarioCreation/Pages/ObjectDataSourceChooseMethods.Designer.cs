namespace Telerik.Web.UI.VSX.ScenarioCreation.Pages
{
    partial class ObjectDataSourceChooseMethods
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.radTabStrip1 = new Telerik.VSX.WinControls.UI.RadTabStrip();
            this.tabSelect = new Telerik.VSX.WinControls.UI.TabItem();
            this.txtSelectSignature = new Telerik.VSX.WinControls.UI.RadTextBox();
            this.lblSelectSignature = new System.Windows.Forms.Label();
            this.lblSelectChooseMethod = new System.Windows.Forms.Label();
            this.lblSelectDescription = new System.Windows.Forms.Label();
            this.comboSelectChooseMethod = new Telerik.VSX.WinControls.UI.RadComboBox();
            this.tabUpdate = new Telerik.VSX.WinControls.UI.TabItem();
            this.txtUpdateSignature = new Telerik.VSX.WinControls.UI.RadTextBox();
            this.lblUpdateSignature = new System.Windows.Forms.Label();
            this.lblUpdateChooseMethod = new System.Windows.Forms.Label();
            this.lblUpdateDescription = new System.Windows.Forms.Label();
            this.comboUpdateChooseMethod = new Telerik.VSX.WinControls.UI.RadComboBox();
            this.tabInsert = new Telerik.VSX.WinControls.UI.TabItem();
            this.txtInsertSignature = new Telerik.VSX.WinControls.UI.RadTextBox();
            this.lblInstertSignature = new System.Windows.Forms.Label();
            this.lblInsertChooseMethod = new System.Windows.Forms.Label();
            this.lblInstertDescription = new System.Windows.Forms.Label();
            this.comboInsertChooseMethod = new Telerik.VSX.WinControls.UI.RadComboBox();
            this.tabDelete = new Telerik.VSX.WinControls.UI.TabItem();
            this.txtDeleteSignature = new Telerik.VSX.WinControls.UI.RadTextBox();
            this.lblDeleteSignature = new System.Windows.Forms.Label();
            this.lblDeleteChooseMethod = new System.Windows.Forms.Label();
            this.lblDeleteDescription = new System.Windows.Forms.Label();
            this.comboDeleteChooseMethod = new Telerik.VSX.WinControls.UI.RadComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.radTabStrip1)).BeginInit();
            this.radTabStrip1.SuspendLayout();
            this.tabSelect.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectSignature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSelectChooseMethod)).BeginInit();
            this.tabUpdate.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpdateSignature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboUpdateChooseMethod)).BeginInit();
            this.tabInsert.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInsertSignature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboInsertChooseMethod)).BeginInit();
            this.tabDelete.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeleteSignature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDeleteChooseMethod)).BeginInit();
            this.SuspendLayout();
            // 
            // radTabStrip1
            // 
            this.radTabStrip1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.radTabStrip1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.radTabStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(254)))));
            this.radTabStrip1.Items.AddRange(new Telerik.VSX.WinControls.RadItem[] {
            this.tabSelect,
            this.tabUpdate,
            this.tabInsert,
            this.tabDelete});
            this.radTabStrip1.Location = new System.Drawing.Point(16, 47);
            this.radTabStrip1.Name = "radTabStrip1";
            this.radTabStrip1.ScrollOffsetStep = 5;
            this.radTabStrip1.Size = new System.Drawing.Size(520, 280);
            this.radTabStrip1.TabIndex = 7;
            this.radTabStrip1.TabScrollButtonsPosition = Telerik.VSX.WinControls.UI.TabScrollButtonsPosition.LeftAndRight;
            this.radTabStrip1.Text = "radTabStrip1";
            // 
            // tabSelect
            // 
            this.tabSelect.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabSelect.CanFocus = true;
            this.tabSelect.Class = "TabItem";
            // 
            // tabSelect.ContentPanel
            // 
            this.tabSelect.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabSelect.ContentPanel.CausesValidation = true;
            this.tabSelect.ContentPanel.Controls.Add(this.txtSelectSignature);
            this.tabSelect.ContentPanel.Controls.Add(this.lblSelectSignature);
            this.tabSelect.ContentPanel.Controls.Add(this.lblSelectChooseMethod);
            this.tabSelect.ContentPanel.Controls.Add(this.lblSelectDescription);
            this.tabSelect.ContentPanel.Controls.Add(this.comboSelectChooseMethod);
            this.tabSelect.ContentPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabSelect.IsSelected = true;
            this.tabSelect.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabSelect.Name = "tabSelect";
            this.tabSelect.StretchHorizontally = false;
            this.tabSelect.Text = "SELECT";
            // 
            // txtSelectSignature
            // 
            this.txtSelectSignature.Location = new System.Drawing.Point(12, 187);
            this.txtSelectSignature.Multiline = true;
            this.txtSelectSignature.Name = "txtSelectSignature";
            this.txtSelectSignature.ReadOnly = true;
            this.txtSelectSignature.RootElement.StretchVertically = true;
            this.txtSelectSignature.Size = new System.Drawing.Size(484, 46);
            this.txtSelectSignature.TabIndex = 79;
            // 
            // lblSelectSignature
            // 
            this.lblSelectSignature.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectSignature.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectSignature.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectSignature.Location = new System.Drawing.Point(12, 169);
            this.lblSelectSignature.Name = "lblSelectSignature";
            this.lblSelectSignature.Size = new System.Drawing.Size(484, 15);
            this.lblSelectSignature.TabIndex = 78;
            this.lblSelectSignature.Text = "Method signature:";
            // 
            // lblSelectChooseMethod
            // 
            this.lblSelectChooseMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectChooseMethod.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectChooseMethod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectChooseMethod.Location = new System.Drawing.Point(12, 116);
            this.lblSelectChooseMethod.Name = "lblSelectChooseMethod";
            this.lblSelectChooseMethod.Size = new System.Drawing.Size(484, 15);
            this.lblSelectChooseMethod.TabIndex = 77;
            this.lblSelectChooseMethod.Text = "Choose a method:";
            // 
            // lblSelectDescription
            // 
            this.lblSelectDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectDescription.Location = new System.Drawing.Point(9, 15);
            this.lblSelectDescription.Name = "lblSelectDescription";
            this.lblSelectDescription.Size = new System.Drawing.Size(487, 69);
            this.lblSelectDescription.TabIndex = 76;
            this.lblSelectDescription.Text = @"Select method should return a collection of items (DataTable or derived from Enumerator, or generic list) which will be bound to the server control.";
            // 
            // comboSelectChooseMethod
            // 
            this.comboSelectChooseMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboSelectChooseMethod.DropDownStyle = Telerik.VSX.WinControls.RadDropDownStyle.DropDownList;
            this.comboSelectChooseMethod.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.comboSelectChooseMethod.Location = new System.Drawing.Point(12, 134);
            this.comboSelectChooseMethod.Name = "comboSelectChooseMethod";
            this.comboSelectChooseMethod.RootElement.AutoSizeMode = Telerik.VSX.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.comboSelectChooseMethod.Size = new System.Drawing.Size(431, 20);
            this.comboSelectChooseMethod.TabIndex = 75;
            this.comboSelectChooseMethod.Text = "";
            this.comboSelectChooseMethod.SelectedIndexChanged += new System.EventHandler(this.ComboSelectChooseMethod_SelectedIndexChanged);
            // 
            // tabUpdate
            // 
            this.tabUpdate.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabUpdate.CanFocus = true;
            this.tabUpdate.Class = "TabItem";
            // 
            // tabUpdate.ContentPanel
            // 
            this.tabUpdate.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabUpdate.ContentPanel.CausesValidation = true;
            this.tabUpdate.ContentPanel.Controls.Add(this.txtUpdateSignature);
            this.tabUpdate.ContentPanel.Controls.Add(this.lblUpdateSignature);
            this.tabUpdate.ContentPanel.Controls.Add(this.lblUpdateChooseMethod);
            this.tabUpdate.ContentPanel.Controls.Add(this.lblUpdateDescription);
            this.tabUpdate.ContentPanel.Controls.Add(this.comboUpdateChooseMethod);
            this.tabUpdate.ContentPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabUpdate.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabUpdate.Name = "tabUpdate";
            this.tabUpdate.StretchHorizontally = false;
            this.tabUpdate.Text = "UPDATE";
            // 
            // txtUpdateSignature
            // 
            this.txtUpdateSignature.Location = new System.Drawing.Point(12, 187);
            this.txtUpdateSignature.Multiline = true;
            this.txtUpdateSignature.Name = "txtUpdateSignature";
            this.txtUpdateSignature.ReadOnly = true;
            this.txtUpdateSignature.RootElement.StretchVertically = true;
            this.txtUpdateSignature.Size = new System.Drawing.Size(484, 46);
            this.txtUpdateSignature.TabIndex = 79;
            // 
            // lblUpdateSignature
            // 
            this.lblUpdateSignature.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpdateSignature.BackColor = System.Drawing.Color.Transparent;
            this.lblUpdateSignature.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdateSignature.Location = new System.Drawing.Point(12, 169);
            this.lblUpdateSignature.Name = "lblUpdateSignature";
            this.lblUpdateSignature.Size = new System.Drawing.Size(484, 15);
            this.lblUpdateSignature.TabIndex = 78;
            this.lblUpdateSignature.Text = "Method signature:";
            // 
            // lblUpdateChooseMethod
            // 
            this.lblUpdateChooseMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpdateChooseMethod.BackColor = System.Drawing.Color.Transparent;
            this.lblUpdateChooseMethod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdateChooseMethod.Location = new System.Drawing.Point(12, 116);
            this.lblUpdateChooseMethod.Name = "lblUpdateChooseMethod";
            this.lblUpdateChooseMethod.Size = new System.Drawing.Size(484, 15);
            this.lblUpdateChooseMethod.TabIndex = 77;
            this.lblUpdateChooseMethod.Text = "Choose a method:";
            // 
            // lblUpdateDescription
            // 
            this.lblUpdateDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpdateDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblUpdateDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdateDescription.Location = new System.Drawing.Point(9, 15);
            this.lblUpdateDescription.Name = "lblUpdateDescription";
            this.lblUpdateDescription.Size = new System.Drawing.Size(487, 69);
            this.lblUpdateDescription.TabIndex = 76;
            this.lblUpdateDescription.Text = @"  Update method sets the old and new values of a record. Update method allows the developer to pass the values (parameters) for the update. Update method starts the actual update. This is similar to calling the SubmitChanges method in the DataContext classes of the LINQ to SQL models. The Update methods of the ObjectDataSource are called after SubmitChanges.";
            // 
            // comboUpdateChooseMethod
            // 
            this.comboUpdateChooseMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboUpdateChooseMethod.DropDownStyle = Telerik.VSX.WinControls.RadDropDownStyle.DropDownList;
            this.comboUpdateChooseMethod.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.comboUpdateChooseMethod.Location = new System.Drawing.Point(12, 134);
            this.comboUpdateChooseMethod.Name = "comboUpdateChooseMethod";
            this.comboUpdateChooseMethod.RootElement.AutoSizeMode = Telerik.VSX.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.comboUpdateChooseMethod.Size = new System.Drawing.Size(431, 20);
            this.comboUpdateChooseMethod.TabIndex = 75;
            this.comboUpdateChooseMethod.Text = "";
            this.comboUpdateChooseMethod.SelectedIndexChanged += new System.EventHandler(this.ComboUpdateChooseMethod_SelectedIndexChanged);
            // 
            // tabInsert
            // 
            this.tabInsert.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabInsert.CanFocus = true;
            this.tabInsert.Class = "TabItem";
            // 
            // tabInsert.ContentPanel
            // 
            this.tabInsert.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabInsert.ContentPanel.CausesValidation = true;
            this.tabInsert.ContentPanel.Controls.Add(this.txtInsertSignature);
            this.tabInsert.ContentPanel.Controls.Add(this.lblInstertSignature);
            this.tabInsert.ContentPanel.Controls.Add(this.lblInsertChooseMethod);
            this.tabInsert.ContentPanel.Controls.Add(this.lblInstertDescription);
            this.tabInsert.ContentPanel.Controls.Add(this.comboInsertChooseMethod);
            this.tabInsert.ContentPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabInsert.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabInsert.Name = "tabInsert";
            this.tabInsert.StretchHorizontally = false;
            this.tabInsert.Text = "INSERT";
            // 
            // txtInsertSignature
            // 
            this.txtInsertSignature.Location = new System.Drawing.Point(12, 187);
            this.txtInsertSignature.Multiline = true;
            this.txtInsertSignature.Name = "txtInsertSignature";
            this.txtInsertSignature.ReadOnly = true;
            this.txtInsertSignature.RootElement.StretchVertically = true;
            this.txtInsertSignature.Size = new System.Drawing.Size(484, 46);
            this.txtInsertSignature.TabIndex = 79;
            // 
            // lblInstertSignature
            // 
            this.lblInstertSignature.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInstertSignature.BackColor = System.Drawing.Color.Transparent;
            this.lblInstertSignature.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstertSignature.Location = new System.Drawing.Point(12, 169);
            this.lblInstertSignature.Name = "lblInstertSignature";
            this.lblInstertSignature.Size = new System.Drawing.Size(484, 15);
            this.lblInstertSignature.TabIndex = 78;
            this.lblInstertSignature.Text = "Method signature:";
            // 
            // lblInsertChooseMethod
            // 
            this.lblInsertChooseMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInsertChooseMethod.BackColor = System.Drawing.Color.Transparent;
            this.lblInsertChooseMethod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInsertChooseMethod.Location = new System.Drawing.Point(12, 116);
            this.lblInsertChooseMethod.Name = "lblInsertChooseMethod";
            this.lblInsertChooseMethod.Size = new System.Drawing.Size(484, 15);
            this.lblInsertChooseMethod.TabIndex = 77;
            this.lblInsertChooseMethod.Text = "Choose a method:";
            // 
            // lblInstertDescription
            // 
            this.lblInstertDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInstertDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblInstertDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstertDescription.Location = new System.Drawing.Point(9, 15);
            this.lblInstertDescription.Name = "lblInstertDescription";
            this.lblInstertDescription.Size = new System.Drawing.Size(487, 72);
            this.lblInstertDescription.TabIndex = 76;
            this.lblInstertDescription.Text = @"Insert method defines a new row with the provided values. Insert method allows the developer to pass the values (parameters) for the update. Insert method ads the values as a row. This will just add values to a DataTable or generic list without actually saving those changes to permanent storage, such as a database.";
            // 
            // comboInsertChooseMethod
            // 
            this.comboInsertChooseMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboInsertChooseMethod.DropDownStyle = Telerik.VSX.WinControls.RadDropDownStyle.DropDownList;
            this.comboInsertChooseMethod.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.comboInsertChooseMethod.Location = new System.Drawing.Point(12, 134);
            this.comboInsertChooseMethod.Name = "comboInsertChooseMethod";
            this.comboInsertChooseMethod.RootElement.AutoSizeMode = Telerik.VSX.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.comboInsertChooseMethod.Size = new System.Drawing.Size(431, 20);
            this.comboInsertChooseMethod.TabIndex = 75;
            this.comboInsertChooseMethod.Text = "";
            this.comboInsertChooseMethod.SelectedIndexChanged += new System.EventHandler(this.ComboInsertChooseMethod_SelectedIndexChanged);
            // 
            // tabDelete
            // 
            this.tabDelete.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.tabDelete.CanFocus = true;
            this.tabDelete.Class = "TabItem";
            // 
            // tabDelete.ContentPanel
            // 
            this.tabDelete.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabDelete.ContentPanel.CausesValidation = true;
            this.tabDelete.ContentPanel.Controls.Add(this.txtDeleteSignature);
            this.tabDelete.ContentPanel.Controls.Add(this.lblDeleteSignature);
            this.tabDelete.ContentPanel.Controls.Add(this.lblDeleteChooseMethod);
            this.tabDelete.ContentPanel.Controls.Add(this.lblDeleteDescription);
            this.tabDelete.ContentPanel.Controls.Add(this.comboDeleteChooseMethod);
            this.tabDelete.ContentPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabDelete.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tabDelete.Name = "tabDelete";
            this.tabDelete.StretchHorizontally = false;
            this.tabDelete.Text = "DELETE";
            // 
            // txtDeleteSignature
            // 
            this.txtDeleteSignature.Location = new System.Drawing.Point(12, 187);
            this.txtDeleteSignature.Multiline = true;
            this.txtDeleteSignature.Name = "txtDeleteSignature";
            this.txtDeleteSignature.ReadOnly = true;
            this.txtDeleteSignature.RootElement.StretchVertically = true;
            this.txtDeleteSignature.Size = new System.Drawing.Size(484, 46);
            this.txtDeleteSignature.TabIndex = 79;
            // 
            // lblDeleteSignature
            // 
            this.lblDeleteSignature.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDeleteSignature.BackColor = System.Drawing.Color.Transparent;
            this.lblDeleteSignature.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeleteSignature.Location = new System.Drawing.Point(12, 169);
            this.lblDeleteSignature.Name = "lblDeleteSignature";
            this.lblDeleteSignature.Size = new System.Drawing.Size(484, 15);
            this.lblDeleteSignature.TabIndex = 78;
            this.lblDeleteSignature.Text = "Method signature:";
            // 
            // lblDeleteChooseMethod
            // 
            this.lblDeleteChooseMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDeleteChooseMethod.BackColor = System.Drawing.Color.Transparent;
            this.lblDeleteChooseMethod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeleteChooseMethod.Location = new System.Drawing.Point(12, 117);
            this.lblDeleteChooseMethod.Name = "lblDeleteChooseMethod";
            this.lblDeleteChooseMethod.Size = new System.Drawing.Size(484, 14);
            this.lblDeleteChooseMethod.TabIndex = 77;
            this.lblDeleteChooseMethod.Text = "Choose a method:";
            // 
            // lblDeleteDescription
            // 
            this.lblDeleteDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDeleteDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblDeleteDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeleteDescription.Location = new System.Drawing.Point(9, 15);
            this.lblDeleteDescription.Name = "lblDeleteDescription";
            this.lblDeleteDescription.Size = new System.Drawing.Size(487, 69);
            this.lblDeleteDescription.TabIndex = 76;
            this.lblDeleteDescription.Text = "Delete method defines values which have to be deleted, including the primary key values if necessary. This method simply deletes data, without actually saving any changes to permanent storage, such as a database.";
            // 
            // comboDeleteChooseMethod
            // 
            this.comboDeleteChooseMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboDeleteChooseMethod.DropDownStyle = Telerik.VSX.WinControls.RadDropDownStyle.DropDownList;
            this.comboDeleteChooseMethod.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.comboDeleteChooseMethod.Location = new System.Drawing.Point(12, 134);
            this.comboDeleteChooseMethod.Name = "comboDeleteChooseMethod";
            this.comboDeleteChooseMethod.RootElement.AutoSizeMode = Telerik.VSX.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.comboDeleteChooseMethod.Size = new System.Drawing.Size(431, 20);
            this.comboDeleteChooseMethod.TabIndex = 75;
            this.comboDeleteChooseMethod.Text = "";
            this.comboDeleteChooseMethod.SelectedIndexChanged += new System.EventHandler(this.ComboDeleteChooseMethod_SelectedIndexChanged);
            // 
            // ObjectDataSourceChooseMethods
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.radTabStrip1);
            this.Name = "ObjectDataSourceChooseMethods";
            this.Controls.SetChildIndex(this.radTabStrip1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.radTabStrip1)).EndInit();
            this.radTabStrip1.ResumeLayout(false);
            this.tabSelect.ContentPanel.ResumeLayout(false);
            this.tabSelect.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectSignature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSelectChooseMethod)).EndInit();
            this.tabUpdate.ContentPanel.ResumeLayout(false);
            this.tabUpdate.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpdateSignature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboUpdateChooseMethod)).EndInit();
            this.tabInsert.ContentPanel.ResumeLayout(false);
            this.tabInsert.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInsertSignature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboInsertChooseMethod)).EndInit();
            this.tabDelete.ContentPanel.ResumeLayout(false);
            this.tabDelete.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeleteSignature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDeleteChooseMethod)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.VSX.WinControls.UI.RadTabStrip radTabStrip1;
        private Telerik.VSX.WinControls.UI.TabItem tabSelect;
        private Telerik.VSX.WinControls.UI.TabItem tabUpdate;
        private Telerik.VSX.WinControls.UI.TabItem tabInsert;
        private Telerik.VSX.WinControls.UI.TabItem tabDelete;
        private Telerik.VSX.WinControls.UI.RadTextBox txtSelectSignature;
        private System.Windows.Forms.Label lblSelectSignature;
        private System.Windows.Forms.Label lblSelectChooseMethod;
        private System.Windows.Forms.Label lblSelectDescription;
        private Telerik.VSX.WinControls.UI.RadComboBox comboSelectChooseMethod;
        private Telerik.VSX.WinControls.UI.RadTextBox txtUpdateSignature;
        private System.Windows.Forms.Label lblUpdateSignature;
        private System.Windows.Forms.Label lblUpdateChooseMethod;
        private System.Windows.Forms.Label lblUpdateDescription;
        private Telerik.VSX.WinControls.UI.RadComboBox comboUpdateChooseMethod;
        private Telerik.VSX.WinControls.UI.RadTextBox txtInsertSignature;
        private System.Windows.Forms.Label lblInstertSignature;
        private System.Windows.Forms.Label lblInsertChooseMethod;
        private System.Windows.Forms.Label lblInstertDescription;
        private Telerik.VSX.WinControls.UI.RadComboBox comboInsertChooseMethod;
        private Telerik.VSX.WinControls.UI.RadTextBox txtDeleteSignature;
        private System.Windows.Forms.Label lblDeleteSignature;
        private System.Windows.Forms.Label lblDeleteChooseMethod;
        private System.Windows.Forms.Label lblDeleteDescription;
        private Telerik.VSX.WinControls.UI.RadComboBox comboDeleteChooseMethod;
    }
}
