namespace Telerik.Web.UI.VSX.ScenarioCreation.Pages
{
    partial class ObjectDataSourceChooseType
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
			this.chkShowOnlyComponents = new Telerik.VSX.WinControls.UI.RadCheckBox();
			this.comboChooseBusinessObject = new Telerik.VSX.WinControls.UI.RadComboBox();
			this.lblChooseYourBusinessObject = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.chkShowOnlyComponents)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboChooseBusinessObject)).BeginInit();
			this.SuspendLayout();
			// 
			// chkShowOnlyComponents
			// 
			this.chkShowOnlyComponents.AutoSize = true;
			this.chkShowOnlyComponents.DisplayStyle = Telerik.VSX.WinControls.DisplayStyle.Text;
			this.chkShowOnlyComponents.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.chkShowOnlyComponents.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(5)))), ((int)(((byte)(5)))));
			this.chkShowOnlyComponents.Location = new System.Drawing.Point(380, 118);
			this.chkShowOnlyComponents.Name = "chkShowOnlyComponents";
			this.chkShowOnlyComponents.RootElement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(5)))), ((int)(((byte)(5)))));
			this.chkShowOnlyComponents.Size = new System.Drawing.Size(156, 14);
			this.chkShowOnlyComponents.TabIndex = 63;
			this.chkShowOnlyComponents.Text = "Show only data components";
			this.chkShowOnlyComponents.ToggleStateChanged += new Telerik.VSX.WinControls.UI.StateChangedEventHandler(this.ChkShowOnlyComponents_ToggleStateChanged);
			// 
			// comboChooseBusinessObject
			// 
			this.comboChooseBusinessObject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right));
			this.comboChooseBusinessObject.DropDownStyle = Telerik.VSX.WinControls.RadDropDownStyle.DropDownList;
			this.comboChooseBusinessObject.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
			this.comboChooseBusinessObject.Location = new System.Drawing.Point(35, 116);
			this.comboChooseBusinessObject.Name = "comboChooseBusinessObject";
			this.comboChooseBusinessObject.RootElement.AutoSizeMode = Telerik.VSX.WinControls.RadAutoSizeMode.WrapAroundChildren;
			this.comboChooseBusinessObject.Size = new System.Drawing.Size(335, 20);
			this.comboChooseBusinessObject.TabIndex = 69;
			this.comboChooseBusinessObject.Text = "";
			this.comboChooseBusinessObject.SelectedIndexChanged += new System.EventHandler(this.ComboChooseBusinessObject_SelectedIndexChanged);
			// 
			// lblChooseYourBusinessObject
			// 
			this.lblChooseYourBusinessObject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right));
			this.lblChooseYourBusinessObject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblChooseYourBusinessObject.Location = new System.Drawing.Point(35, 97);
			this.lblChooseYourBusinessObject.Name = "lblChooseYourBusinessObject";
			this.lblChooseYourBusinessObject.Size = new System.Drawing.Size(493, 16);
			this.lblChooseYourBusinessObject.TabIndex = 70;
			this.lblChooseYourBusinessObject.Text = "Choose your business object:";
			// 
			// ObjectDataSourceChooseType
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.lblChooseYourBusinessObject);
			this.Controls.Add(this.comboChooseBusinessObject);
			this.Controls.Add(this.chkShowOnlyComponents);
			this.Name = "ObjectDataSourceChooseType";
			this.Controls.SetChildIndex(this.chkShowOnlyComponents, 0);
			this.Controls.SetChildIndex(this.comboChooseBusinessObject, 0);
			this.Controls.SetChildIndex(this.lblChooseYourBusinessObject, 0);
			((System.ComponentModel.ISupportInitialize)(this.chkShowOnlyComponents)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboChooseBusinessObject)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private Telerik.VSX.WinControls.UI.RadCheckBox chkShowOnlyComponents;
		private Telerik.VSX.WinControls.UI.RadComboBox comboChooseBusinessObject;
		private System.Windows.Forms.Label lblChooseYourBusinessObject;
    }
}
