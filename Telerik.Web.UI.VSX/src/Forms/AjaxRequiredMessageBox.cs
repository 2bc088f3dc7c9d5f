/*
 * Warning dialog saying ASP.NET AJAX Extensions are missing, with a link that opens a download
 * page. The constructor builds the controls and registers themes. The Load handler later applies
 * the "VSXtheme" theme to the whole control tree, except in the designer.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Telerik.VSX.WinControls.UI;
using Telerik.Web.UI.VSX.Properties;

namespace Telerik.Web.UI.VSX.Forms
{
    public partial class AjaxRequiredMessageBox : Form
    {
        #region Private fields

        /// <summary>
        /// Target of the link label, passed to Process.Start when the link is clicked.
        /// </summary>
        private string aspAjaxExtensionsDownloadUrl = "http://www.microsoft.com/downloads/details.aspx?FamilyID=ca9d90fa-e8c9-42e3-aa19-08e2c027f5d6&displaylang=en";

        #endregion

        #region Constructors and destructors

        public AjaxRequiredMessageBox()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent, so the theme applied at load time can be resolved.
            Telerik.VSX.Internal.Helpers.ThemeRegistrar.EnsureThemesRegistered();
        }

        #endregion

        #region Methods

        private void AjaxRequiredMessageBox_Load(object sender, EventArgs e)
        {
            // Skipped in the designer so design-time rendering keeps its default look.
            if (!this.DesignMode)
            {
                Telerik.VSX.WinControls.ThemeResolutionService.ApplyThemeToControlTree(this, "VSXtheme");
            }
        }

        private void LnkAjaxDownloadUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start with a URL hands it to the shell, which opens it in the default
            // browser.
            Process.Start(this.aspAjaxExtensionsDownloadUrl);
        }

        #endregion
    }
}
