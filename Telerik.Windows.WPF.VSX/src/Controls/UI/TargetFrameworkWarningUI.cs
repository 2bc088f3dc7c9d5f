/*
 * Wizard page that shows a red warning label beside an icon loaded from this type's embedded
 * resources. InitializeComponent lays out the page, and Dispose releases the components container,
 * if there is one, before calling the base.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.VSX.Controls;

namespace Telerik.Windows.WPF.VSX.Controls.UI
{
	class TargetFrameworkWarningUI : ScenarioWizardControl
	{
		private IContainer components;
		private Label label1;
		private PictureBox pictureBox1;

		public TargetFrameworkWarningUI()
		{
			this.InitializeComponent();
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
			this.label1 = new Label();
			this.pictureBox1 = new PictureBox();
			((ISupportInitialize)(this.pictureBox1)).BeginInit();
			base.SuspendLayout();
			//
			// label1
			//
			this.label1.ForeColor = System.Drawing.Color.Red;
			this.label1.Location = new System.Drawing.Point(31, 111);
			this.label1.MaximumSize = new System.Drawing.Size(500, 100);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(464, 37);
			this.label1.TabIndex = 0;

			this.label1.Text = "Telerik RadControls for WPF require the use of .NET 3.5. If you choose to procede your project's TargetFramework will be changed to .NET 3.5.";
			//
			// pictureBox1
			//
			this.pictureBox1.Image = ((Image)(new System.ComponentModel.ComponentResourceManager(typeof(TargetFrameworkWarningUI)).GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(8, 111);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(17, 19);
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			//
			// TargetFrameworkWarningUI
			//
			base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			base.AutoScaleMode = AutoScaleMode.Inherit;
			base.Controls.Add(this.pictureBox1);
			base.Controls.Add(this.label1);
			base.Name = "TargetFrameworkWarningUI";
			base.Size = new System.Drawing.Size(527, 258);
			((ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
