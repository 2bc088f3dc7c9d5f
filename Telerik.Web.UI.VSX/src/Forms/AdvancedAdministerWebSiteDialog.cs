using System;
using Telerik.Web.UI.VSX.Helpers;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.Helpers;

namespace Telerik.Web.UI.VSX.Forms
{
    internal class AdvancedAdministerWebSiteDialog : System.Windows.Forms.Form
    {
        private CassiniProcess cassiniProcess;
        private CassiniProcess cassiniProcessForWebSite;
        private WizardContext wizardControlContext;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.WebBrowser webBrowser1;

        public AdvancedAdministerWebSiteDialog(WizardContext wizardControlContext)
        {
            this.InitializeComponent();
            this.wizardControlContext = wizardControlContext;

            string projectFolderPath = this.wizardControlContext.Project.ProjectFolderPath;
            string projectName = this.GetProjectName();

            // Site administration is served from the framework's v2.0 admin files on a local dev
            // server. The page is told the project's physical path and its virtual path.
            string webAdminPath = String.Format("{0}\\Microsoft.NET\\Framework\\v2.0.50727\\asp.netwebadminfiles\\\\", Environment.GetEnvironmentVariable("WINDIR"));
            this.cassiniProcess = new CassiniProcess();
            this.cassiniProcess.Start(webAdminPath, "/asp.netwebadminfiles", String.Format("/default.aspx?applicationPhysicalPath={0}&applicationUrl={1}", projectFolderPath, projectName));

            // A file-system web site has no running host of its own, so a second server is started
            // for it under its virtual path.
            if (this.wizardControlContext.Project.ProjectKind == WebProjectKind.WebSite)
            {
                this.cassiniProcessForWebSite = new CassiniProcess();
                this.cassiniProcessForWebSite.Start(projectFolderPath, projectName, string.Empty);
            }

            this.webBrowser1.Navigate(this.cassiniProcess.Url);
        }

        /// <summary>
        /// Both servers stay alive for as long as the dialog is open and are stopped on close. A
        /// server that was never started is null and is skipped.
        /// </summary>
        private void AdvancedAdministerWebSiteForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            if (this.cassiniProcess != null)
            {
                this.cassiniProcess.Stop();
            }

            if (this.cassiniProcessForWebSite != null)
            {
                this.cassiniProcessForWebSite.Stop();
            }
        }

        private string GetProjectName()
        {
            EnvDTE.Project selectedProject = ProjectRetriever.GetFirstSelectedProject(this.wizardControlContext.DTE);

            if (this.wizardControlContext.Project.ProjectKind == WebProjectKind.WebSite)
            {
                // A web site's virtual path comes from its VsWebServerVPath property. A web
                // application uses "/" plus the project name.
                return ProjectWrapBase.GetProjectProperty(selectedProject, "VsWebServerVPath").ToString();
            }
            else
            {
                return "/" + selectedProject.Name;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(802, 429);
            this.webBrowser1.TabIndex = 0;
            // 
            // AdvancedAdministerWebSiteForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(802, 429);
            this.Controls.Add(this.webBrowser1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedAdministerWebSiteForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Advanced Administer WebSite";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AdvancedAdministerWebSiteForm_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
