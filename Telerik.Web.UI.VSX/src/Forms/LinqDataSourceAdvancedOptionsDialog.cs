/*
 * Modal dialog whose three checkboxes let a caller preset or read whether a LinqDataSource may
 * delete, insert and update automatically. The OK and Cancel buttons close it with the
 * DialogResult set in the designer code.
 */
using System;
using System.Windows.Forms;
using Telerik.VSX.WinControls;

namespace Telerik.Web.UI.VSX.Forms
{
    public partial class LinqDataSourceAdvancedOptionsDialog : Form
    {
        public LinqDataSourceAdvancedOptionsDialog()
            : base()
        {
            // Themes are registered before InitializeComponent creates the themed controls.
            Telerik.VSX.Internal.Helpers.ThemeRegistrar.EnsureThemesRegistered();
            InitializeComponent();
        }

        /// <summary>
        /// Each of these properties reads and writes its checkbox directly, so set them before
        /// showing the dialog and read them after it closes with OK.
        /// </summary>
        public bool EnableDeletes { get { return this.chkEnableDelete.Checked; } set { this.chkEnableDelete.Checked = value; } }
        public bool EnableInserts { get { return this.chkEnableInsert.Checked; } set { this.chkEnableInsert.Checked = value; } }
        public bool EnableUpdates { get { return this.chkEnableUpdate.Checked; } set { this.chkEnableUpdate.Checked = value; } }

        private void LinqDataSourceAdvancedOptionsDialog_Load(object sender, EventArgs e)
        {
            // The theme is not applied while the form is open in the Visual Studio designer.
            if (!this.DesignMode)
            {
                ThemeResolutionService.ApplyThemeToControlTree(this, "VSXtheme");
            }
        }
    }
}
