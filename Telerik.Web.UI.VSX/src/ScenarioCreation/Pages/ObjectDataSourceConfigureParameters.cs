/*
 * Implements a wizard page where the user says where each parameter of the chosen ObjectDataSource
 * select method gets its value. Init fills a grid with one row per method parameter, and each row
 * carries a hidden ParameterDescriptor object. Selecting a row loads that descriptor into the
 * source combo and the two text boxes. Editing those controls writes straight back into the
 * descriptor and refreshes the row's Value cell. GetData then turns the storage and the grid into
 * a descriptor string plus the ObjectDataSource type name. SetStorage must be called before Init,
 * because building the UI reads the shared storage.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Web.UI.WebControls;
using Telerik.Web.UI.VSX.ScenarioCreation.BasePages;
using Telerik.VSX.WizardEngine;
using Telerik.WizardFramework;
using Telerik.VSX.WinControls.UI;

namespace Telerik.Web.UI.VSX.ScenarioCreation.Pages
{
    internal class ObjectDataSourceConfigureParameters : TemplateWizardPage, IPredefinedPage<ObjectDataSourceCommonStorage>
    {
        #region Fields

        /// <summary>
        /// Shared wizard storage assigned through SetStorage; it supplies the selected select
        /// method and the output argument list.
        /// </summary>
        private ObjectDataSourceCommonStorage dataStorage;
        /// <summary>
        /// String form of the select method the grid was last built for. InitializeUI compares
        /// against it, so revisiting the page with the same method keeps the user's edits instead
        /// of rebuilding the rows.
        /// </summary>
        private string currentMethodItem;

        private RadTextBox txtSelectSignature;
        private System.Windows.Forms.Label lblDefaultValue;
        private RadTextBox txtDefaultValue;
        private System.Windows.Forms.Label lblCustomPropertyName;
        private RadTextBox txtCustomProperty;
        private System.Windows.Forms.Label lblParameterSource;
        private System.Windows.Forms.Label lblParameters;
        private RadGridView gridViewParameters;
        private RadComboBox comboParameterType;
        private System.ComponentModel.IContainer components;

        #endregion

        #region Ctor

        public ObjectDataSourceConfigureParameters()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Properties

        public ObjectDataSourceCommonStorage DataStorage
        {
            get { return this.dataStorage; }
        }

        #endregion

        #region Overriden Methods

        /// <summary>
        /// Runs base initialization first, then builds the UI from DataStorage, so the storage must
        /// already be set.
        /// </summary>
        public override void Init(IWizardPageDef pageDefinition, IWizardContext wizardControlContext, IPropertyDataDictionary allGatheredData)
        {
            base.Init(pageDefinition, wizardControlContext, allGatheredData);
            this.InitializeUI();
        }

        #endregion

        #region IPredefinedPage<ObjectDataSourceCommonStorage> Members

        public void SetStorage(ObjectDataSourceCommonStorage storage)
        {
            this.dataStorage = storage;
        }

        /// <summary>
        /// Produces the page's output as two entries keyed by the output argument names that
        /// DataSourceHelper finds for DataSourceDefinition and DataSourceType. The definition is
        /// the string form of a descriptor built from the storage and the edited grid rows. The
        /// type entry is always the full name of ObjectDataSource,
        /// System.Web.UI.WebControls.ObjectDataSource.
        /// </summary>
        public override IPropertyDataDictionary GetData()
        {
            PropertyDataDictionary result = new PropertyDataDictionary();

            string argumentToMatch = DataSourceHelper.GetOutputArgumentName("DataSourceDefinition", this.DataStorage.Outputs);
            ObjectDataSourceDescriptor descr = ObjectDataSourceHelper.GetDescriptor(this.DataStorage, this.gridViewParameters);

            result[argumentToMatch] = PropertyData.Create<string>(descr.ToString());

            string arguemtToMatchType = DataSourceHelper.GetOutputArgumentName("DataSourceType", this.DataStorage.Outputs);
            result[arguemtToMatchType] = PropertyData.Create<string>(typeof(ObjectDataSource).FullName);

            return result;
        }

        #endregion

        #region Methods

        private void InitializeUI()
        {
            // Skip rebuilding when the select method has not changed since the last call, because
            // the grid's descriptors hold the user's edits.
            if (this.currentMethodItem == this.DataStorage.SelectMethodItem.ToString())
            {
                return;
            }
            this.currentMethodItem = this.DataStorage.SelectMethodItem.ToString();

            // Clear before adding so repeated rebuilds do not duplicate entries; None is index 0
            // and becomes the default.
            this.comboParameterType.Items.Clear();
            this.comboParameterType.Items.Add(new RadComboBoxItem(ParameterType.None.ToString(), ParameterType.None));
            this.comboParameterType.Items.Add(new RadComboBoxItem(ParameterType.Cookie.ToString(), ParameterType.Cookie));
            this.comboParameterType.Items.Add(new RadComboBoxItem(ParameterType.Form.ToString(), ParameterType.Form));
            this.comboParameterType.Items.Add(new RadComboBoxItem(ParameterType.Profile.ToString(), ParameterType.Profile));
            this.comboParameterType.Items.Add(new RadComboBoxItem(ParameterType.QueryString.ToString(), ParameterType.QueryString));
            this.comboParameterType.Items.Add(new RadComboBoxItem(ParameterType.Session.ToString(), ParameterType.Session));
            this.comboParameterType.SelectedIndex = 0;

            this.txtSelectSignature.Text = this.DataStorage.SelectMethodItem.ToString();
            // One row per parameter of the select method, in declaration order. A method with no
            // parameters gives an empty grid, which leaves the page invalid.
            List<ParameterItem> items = new List<ParameterItem>();
            foreach (ParameterInfo pi in this.DataStorage.SelectMethodItem.MethodInfo.GetParameters())
            {
                ParameterItem newItem = new ParameterItem(pi.Name, pi.ParameterType);
                items.Add(newItem);
            }
            this.gridViewParameters.DataSource = items;
            // Relies on the grid having columns named ParameterDescriptor, Name and Value. The
            // descriptor column only carries the object the handlers read, and Value is filled
            // from the descriptor rather than typed.
            this.gridViewParameters.Columns["ParameterDescriptor"].IsVisible = false;
            this.gridViewParameters.Columns["Name"].Width = 125;
            this.gridViewParameters.Columns["Value"].Width = 145;
            this.gridViewParameters.Columns["Value"].ReadOnly = true;

            this.txtDefaultValue.Text = String.Empty;
            this.txtCustomProperty.Text = String.Empty;

            // The custom property box stays hidden until a source other than None is picked in the
            // combo.
            this.txtCustomProperty.Visible = false;
            this.lblCustomPropertyName.Text = String.Empty;

            this.SetValidState();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Applies the picked source to the selected row's descriptor, then shows that descriptor's
        /// values and label. Assigning the text boxes goes through their TextChanged handlers,
        /// which write into the same descriptor. Does nothing when no row is selected or the combo
        /// has no value.
        /// </summary>
        private void ComboParameterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ParameterDescriptor descriptor = this.GetCurrentParameterDescriptor();
            if (descriptor != null && this.comboParameterType.SelectedValue != null)
            {
                descriptor.Type = (ParameterType)this.comboParameterType.SelectedValue;
                this.txtDefaultValue.Text = descriptor.DefaultValue;
                this.txtCustomProperty.Text = descriptor.CustomProperty;
                this.lblCustomPropertyName.Text = descriptor.GetCustomPropertyLabelText();
                this.gridViewParameters.SelectedRows[0].Cells["Value"].Value = descriptor.GetDisplayValue();
                // With source None there is no custom property to enter, so the box is hidden.
                this.txtCustomProperty.Visible = descriptor.Type != ParameterType.None;
            }

        }

        /// <summary>
        /// Copies the typed text into the selected row's descriptor, updates its Value cell and
        /// rechecks validity.
        /// </summary>
        private void TxtCustomPropertyName_TextChanged(object sender, EventArgs e)
        {
            ParameterDescriptor descriptor = this.GetCurrentParameterDescriptor();
            if (descriptor != null)
            {
                descriptor.CustomProperty = this.txtCustomProperty.Text;
                this.gridViewParameters.SelectedRows[0].Cells["Value"].Value = descriptor.GetDisplayValue();
                this.SetValidState();
            }
        }

        /// <summary>
        /// Same flow as the custom property handler, for the default value.
        /// </summary>
        private void TxtDefaultValue_TextChanged(object sender, EventArgs e)
        {
            ParameterDescriptor descriptor = this.GetCurrentParameterDescriptor();
            if (descriptor != null)
            {
                descriptor.DefaultValue = this.txtDefaultValue.Text;
                this.gridViewParameters.SelectedRows[0].Cells["Value"].Value = descriptor.GetDisplayValue();
                this.SetValidState();
            }
        }

        /// <summary>
        /// Loads the newly selected row's descriptor into the editors. Setting SelectedValue raises
        /// SelectedIndexChanged when the index actually changes, which refreshes the label and the
        /// custom property box's visibility.
        /// </summary>
        private void GridViewParameters_SelectionChanged(object sender, EventArgs e)
        {
            ParameterDescriptor descriptor = this.GetCurrentParameterDescriptor();
            if (descriptor != null)
            {
                this.txtDefaultValue.Text = descriptor.DefaultValue;
                this.txtCustomProperty.Text = descriptor.CustomProperty;
                this.comboParameterType.SelectedValue = descriptor.Type;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns the descriptor of the first selected row, or null when nothing is selected;
        /// every handler checks for null before touching it.
        /// </summary>
        private ParameterDescriptor GetCurrentParameterDescriptor()
        {
            if (this.gridViewParameters.SelectedRows.Count == 0)
            {
                return null;
            }

            return (ParameterDescriptor)this.gridViewParameters.SelectedRows[0].Cells["ParameterDescriptor"].Value;
        }

        /// <summary>
        /// The page counts as valid when at least one row has a non-empty default value or custom
        /// property. With two parameters where only the second has default value 5, the flag
        /// becomes true; with no rows or all fields empty it stays false.
        /// </summary>
        private void SetValidState()
        {
            bool isValidState = false;
            foreach (var item in this.gridViewParameters.Rows)
            {
                ParameterDescriptor descriptor = (ParameterDescriptor)item.Cells["ParameterDescriptor"].Value;
                if (!String.IsNullOrEmpty(descriptor.DefaultValue) || !String.IsNullOrEmpty(descriptor.CustomProperty))
                {
                    isValidState = true;
                }
            }
            base.SetValidState(isValidState);
        }
        #endregion

        #region Disposing
        /// <summary>
        /// Disposes the designer's component container when releasing managed resources, then lets
        /// the base class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtSelectSignature = new Telerik.VSX.WinControls.UI.RadTextBox();
            this.lblDefaultValue = new System.Windows.Forms.Label();
            this.txtDefaultValue = new Telerik.VSX.WinControls.UI.RadTextBox();
            this.lblCustomPropertyName = new System.Windows.Forms.Label();
            this.txtCustomProperty = new Telerik.VSX.WinControls.UI.RadTextBox();
            this.lblParameterSource = new System.Windows.Forms.Label();
            this.lblParameters = new System.Windows.Forms.Label();
            this.gridViewParameters = new Telerik.VSX.WinControls.UI.RadGridView();
            this.comboParameterType = new Telerik.VSX.WinControls.UI.RadComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectSignature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomProperty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewParameters.MasterGridViewTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboParameterType)).BeginInit();
            this.SuspendLayout();
            // 
            // txtSelectSignature
            // 
            this.txtSelectSignature.Location = new System.Drawing.Point(40, 262);
            this.txtSelectSignature.Multiline = true;
            this.txtSelectSignature.Name = "txtSelectSignature";
            this.txtSelectSignature.ReadOnly = true;
            this.txtSelectSignature.RootElement.StretchVertically = true;
            this.txtSelectSignature.Size = new System.Drawing.Size(484, 46);
            this.txtSelectSignature.TabIndex = 80;
            // 
            // lblDefaultValue
            // 
            this.lblDefaultValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDefaultValue.Location = new System.Drawing.Point(344, 156);
            this.lblDefaultValue.Name = "lblDefaultValue";
            this.lblDefaultValue.Size = new System.Drawing.Size(181, 12);
            this.lblDefaultValue.TabIndex = 89;
            this.lblDefaultValue.Text = "DefaultValue:";
            // 
            // txtDefaultValue
            // 
            this.txtDefaultValue.Location = new System.Drawing.Point(347, 174);
            this.txtDefaultValue.Name = "txtDefaultValue";
            this.txtDefaultValue.Size = new System.Drawing.Size(187, 20);
            this.txtDefaultValue.TabIndex = 88;
            this.txtDefaultValue.TextChanged += new System.EventHandler(this.TxtDefaultValue_TextChanged);
            // 
            // lblCustomPropertyName
            // 
            this.lblCustomPropertyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomPropertyName.Location = new System.Drawing.Point(344, 108);
            this.lblCustomPropertyName.Name = "lblCustomPropertyName";
            this.lblCustomPropertyName.Size = new System.Drawing.Size(181, 12);
            this.lblCustomPropertyName.TabIndex = 87;
            this.lblCustomPropertyName.Text = "Parameter Name:";
            // 
            // txtCustomProperty
            // 
            this.txtCustomProperty.Location = new System.Drawing.Point(347, 126);
            this.txtCustomProperty.Name = "txtCustomProperty";
            this.txtCustomProperty.Size = new System.Drawing.Size(187, 20);
            this.txtCustomProperty.TabIndex = 86;
            this.txtCustomProperty.TextChanged += new System.EventHandler(this.TxtCustomPropertyName_TextChanged);
            // 
            // lblParameterSource
            // 
            this.lblParameterSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParameterSource.Location = new System.Drawing.Point(344, 55);
            this.lblParameterSource.Name = "lblParameterSource";
            this.lblParameterSource.Size = new System.Drawing.Size(181, 12);
            this.lblParameterSource.TabIndex = 85;
            this.lblParameterSource.Text = "Parameter source:";
            // 
            // lblParameters
            // 
            this.lblParameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParameters.Location = new System.Drawing.Point(41, 53);
            this.lblParameters.Name = "lblParameters";
            this.lblParameters.Size = new System.Drawing.Size(133, 15);
            this.lblParameters.TabIndex = 84;
            this.lblParameters.Text = "Parameter:";
            // 
            // gridViewParameters
            // 
            this.gridViewParameters.Location = new System.Drawing.Point(40, 75);
            // 
            // gridViewParameters
            // 
            this.gridViewParameters.MasterGridViewTemplate.AllowAddNewRow = false;
            this.gridViewParameters.Name = "radGridView1";
            this.gridViewParameters.ShowGroupPanel = false;
            this.gridViewParameters.Size = new System.Drawing.Size(300, 120);
            this.gridViewParameters.TabIndex = 76;
            this.gridViewParameters.SelectionChanged += new System.EventHandler(this.GridViewParameters_SelectionChanged);
            // 
            // comboParameterType
            // 
            this.comboParameterType.DropDownStyle = Telerik.VSX.WinControls.RadDropDownStyle.DropDownList;
            this.comboParameterType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            this.comboParameterType.Location = new System.Drawing.Point(347, 75);
            this.comboParameterType.Name = "comboParameterType";
            this.comboParameterType.RootElement.AutoSizeMode = Telerik.VSX.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.comboParameterType.Size = new System.Drawing.Size(187, 20);
            this.comboParameterType.TabIndex = 90;
            this.comboParameterType.Text = "";
            this.comboParameterType.SelectedIndexChanged += new System.EventHandler(this.ComboParameterType_SelectedIndexChanged);
            // 
            // ObjectDataSourceConfigureParameters
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.gridViewParameters);
            this.Controls.Add(this.comboParameterType);
            this.Controls.Add(this.lblDefaultValue);
            this.Controls.Add(this.txtDefaultValue);
            this.Controls.Add(this.lblCustomPropertyName);
            this.Controls.Add(this.txtCustomProperty);
            this.Controls.Add(this.lblParameterSource);
            this.Controls.Add(this.lblParameters);
            this.Controls.Add(this.txtSelectSignature);
            this.Name = "ObjectDataSourceConfigureParameters";
            this.Controls.SetChildIndex(this.txtSelectSignature, 0);
            this.Controls.SetChildIndex(this.lblParameters, 0);
            this.Controls.SetChildIndex(this.lblParameterSource, 0);
            this.Controls.SetChildIndex(this.txtCustomProperty, 0);
            this.Controls.SetChildIndex(this.lblCustomPropertyName, 0);
            this.Controls.SetChildIndex(this.txtDefaultValue, 0);
            this.Controls.SetChildIndex(this.lblDefaultValue, 0);
            this.Controls.SetChildIndex(this.comboParameterType, 0);
            this.Controls.SetChildIndex(this.gridViewParameters, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectSignature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomProperty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewParameters.MasterGridViewTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboParameterType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }

}
