/*
 * Replaces the forms-authentication settings in a project's web.config with a single user whose
 * name and password come from the wizard arguments. Execute does nothing unless both values are
 * non-empty. Otherwise it gets the login page URL from GetRelativeURL, which uses the item
 * selected in Solution Explorer. It then swaps out the authentication element under system.web and
 * saves the file. The credentials use passwordFormat Clear, so the stored password is the text as
 * entered.
 */
using System;
using System.Collections.Generic;
using System.Security;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Actions;
using Telerik.WizardFramework;
using System.Xml;
using Telerik.VSX.Web.Helpers;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.Web.UI.VSX.Helpers;
namespace Telerik.Web.UI.VSX.Actions
{
    public class AdministerWebSite : ActionBase
    {
        private string userName;
        private string password;
        private string relativeURL;
        private readonly string userNameArgumentName = "UserName";
        private readonly string passwordArgumentName = "Password";
        private readonly string configurationSystemWebXPath = "/configuration/system.web";
        private readonly string configurationSystemWebAuthenticationXPath = "/configuration/system.web/authentication";
        private readonly string loginRadWindowAspx = "LoginRadWindow.aspx";
        public override void Execute(WizardContext wizardContext, IPropertyDataDictionary arguments)
        {
            // An empty or missing name or password returns before web.config is read, leaving it
            // unchanged.
            if (string.IsNullOrEmpty((string)arguments[userNameArgumentName].Value) || string.IsNullOrEmpty((string)arguments[passwordArgumentName].Value))
            {
                return;
            }
            this.userName = (string)arguments[userNameArgumentName].Value;
            this.password = (string)arguments[passwordArgumentName].Value;
            IProjectWrap project = wizardContext.Project;
            this.relativeURL = GetRelativeURL(wizardContext.DTE, project);
            TelerikConfiguredWebConfig webconfig = TelerikConfiguredWebConfig.Retrieve(project);
            XmlNode authenticationNode = webconfig.SelectSingleNode(this.configurationSystemWebAuthenticationXPath);
            // Any existing authentication element is removed first, so repeated runs leave one
            // element instead of adding duplicates.
            if (authenticationNode != null)
            {
                XmlNode systemWebNode = webconfig.SelectSingleNode(this.configurationSystemWebXPath);
                systemWebNode.RemoveChild(authenticationNode);
            }
            authenticationNode = webconfig.CreateElement("authentication");
            XmlAttribute authenticationMode = webconfig.CreateAttribute("mode");
            authenticationMode.Value = "Forms";
            authenticationNode.Attributes.Append(authenticationMode);
            string forms = @"<forms defaultUrl='{0}' protection='All' timeout='20'>
                                                <credentials passwordFormat='Clear'>
                                                  <user name='{1}' password='{2}' />
                                                </credentials>
                                            </forms>";
            // SecurityElement.Escape turns quotes, ampersands and angle brackets into entities, so
            // a value such as a password with an apostrophe cannot end the single-quoted
            // attributes early.
            authenticationNode.InnerXml = string.Format(forms, SecurityElement.Escape(this.relativeURL), SecurityElement.Escape(this.userName), SecurityElement.Escape(this.password));
            XmlNode authorization = webconfig.SelectSingleNode(configurationSystemWebXPath);
            authorization.AppendChild(authenticationNode);
            webconfig.Save(webconfig.FilePath);
        }
        private string GetRelativeURL(EnvDTE.DTE dte, IProjectWrap project)
        {
            string res = string.Empty;
            // DTE collections are 1-based, so Item(1) is the first selected item. A selection that
            // is not a project item, such as the project node, gives null and falls back to the
            // bare page name.
            EnvDTE.ProjectItem file = dte.SelectedItems.Item(1).ProjectItem;
            if (file == null)
            {
                return loginRadWindowAspx;
            }
            if (project.ProjectKind == WebProjectKind.WebSite)
            {
                res = (string)file.Properties.Item("RelativeURL").Value;
            }
            else
            {
                string fileURL = (string)file.Properties.Item("URL").Value;
                string projectURL = (string)project.DteProject.Properties.Item("URL").Value;
                // Removing the project URL prefix leaves a path relative to the project root, with
                // backslashes turned into URL slashes.
                res = fileURL.Replace(projectURL, string.Empty).Replace("\\", "/");
            }
            // Keeps the folder part and swaps the file name. For example,
            // "Pages/Admin/Default.aspx" has its last slash at index 11, so everything from index
            // 12 on is dropped, giving "Pages/Admin/LoginRadWindow.aspx". A path with no slash
            // yields just "LoginRadWindow.aspx".
            int folderPathEndingPosition = res.LastIndexOf("/");
            if (folderPathEndingPosition != -1)
            {
                return res.Remove(folderPathEndingPosition + 1, res.Length - folderPathEndingPosition - 1) + this.loginRadWindowAspx;
            }
            return loginRadWindowAspx;
        }
    }
}
