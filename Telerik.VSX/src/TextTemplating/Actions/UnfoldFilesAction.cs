using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.TextTemplating.Helpers;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Actions;
using Telerik.WizardFramework;

namespace Telerik.VSX.TextTemplating.Actions
{
    /// <summary>
    /// Adds a scenario's files to the selected folder of the project: each File element of the
    /// action, e.g. &lt;File Template="Form.cs.t4" Target="$itemname$.cs" /&gt;, is rendered with
    /// the action's input (which must hold the scenario's TemplateFolder) and written under its
    /// target name. The optional input ItemName is the name $itemname$ stands for; the templates
    /// also get the project's RootNamespace.
    /// </summary>
    public class UnfoldFilesAction : ConfiguredActionBase
    {
        private const string FileElementName = "File";
        private const string TemplateAttributeName = "Template";
        private const string TargetAttributeName = "Target";
        private const string ItemNameKey = "ItemName";
        private const string RootNamespaceKey = "RootNamespace";
        private const string UnfoldingNotPermittedMessage = "The files were not added: the selected folder is not part of the project.";

        protected IProjectWrap ProjectWrap { get; private set; }

        /// <summary>
        /// The full path of the folder the files go to.
        /// </summary>
        protected string SelectedFolder { get; private set; }

        protected ProjectLanguage SelectedLanguage { get; private set; }

        /// <summary>
        /// Every file is rendered before any is written, so a template that fails adds nothing.
        /// </summary>
        public override void Execute(WizardContext wizardContext, IPropertyDataDictionary arguments)
        {
            this.ProjectWrap = wizardContext.Project;
            this.SelectedFolder = wizardContext.GetSelectedFolder();
            if (!this.CheckUnfoldingPermitted(this.GetProjectSubfolder()))
            {
                throw new ActionFailedException(UnfoldingNotPermittedMessage, null);
            }

            this.SelectedLanguage = this.GetSelectedLanguage(arguments);
            this.PopulateActionData(arguments, wizardContext);

            TemplateUnfolder templateUnfolder = this.CreateTemplateUnfolder(this.GetFiles(), arguments);
            IList<KeyValuePair<Configuration.FileInfo, string>> unfoldedFiles = templateUnfolder.Unfold();

            FileNameBuilder fileNameBuilder = new FileNameBuilder(this.GetPropertyValue<string>(ItemNameKey, arguments) ?? string.Empty, this.SelectedLanguage);
            ProjectFileCreator fileCreator = this.CreateProjectFileCreator(wizardContext, this.SelectedFolder);
            foreach (KeyValuePair<Configuration.FileInfo, string> file in unfoldedFiles)
            {
                fileCreator.CreateFile(fileNameBuilder.GetFileName(file.Key.TargetPath), file.Value);
            }
        }

        protected virtual string GetRootNamespace(WizardContext wizardContext)
        {
            return (string)wizardContext.Project.DteProject.Properties.Item("RootNamespace").Value;
        }

        protected virtual TemplateUnfolder CreateTemplateUnfolder(IList<Configuration.FileInfo> files, IPropertyDataDictionary arguments)
        {
            return new TemplateUnfolder(files, arguments);
        }

        /// <summary>
        /// The files go only into a folder of the project.
        /// </summary>
        /// <param name="projectSubfolder">The selected folder below the project folder, e.g.
        /// "Forms" or "" for the project folder itself; null when it is outside the project.</param>
        protected virtual bool CheckUnfoldingPermitted(string projectSubfolder)
        {
            return projectSubfolder != null;
        }

        protected virtual ProjectLanguage GetSelectedLanguage(IPropertyDataDictionary actionData)
        {
            return this.ProjectWrap.ProjectLanguage;
        }

        /// <summary>
        /// Adds what the templates get besides the action's input.
        /// </summary>
        protected virtual void PopulateActionData(IPropertyDataDictionary actionData, WizardContext wizardContext)
        {
            actionData[RootNamespaceKey] = PropertyData.Create<string>(this.GetRootNamespace(wizardContext));
        }

        protected virtual ProjectFileCreator CreateProjectFileCreator(WizardContext wizardContext, string selectedFolder)
        {
            return new ProjectFileCreator(wizardContext, selectedFolder);
        }

        private string GetProjectSubfolder()
        {
            string projectFolder = this.ProjectWrap.ProjectFolderPath.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string selectedFolder = this.SelectedFolder.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            if (!selectedFolder.StartsWith(projectFolder, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            return selectedFolder.Substring(projectFolder.Length).TrimEnd(Path.DirectorySeparatorChar);
        }

        private IList<Configuration.FileInfo> GetFiles()
        {
            List<Configuration.FileInfo> files = new List<Configuration.FileInfo>();
            foreach (XmlElement element in this.ActionInfo.CustomElements)
            {
                if (element.LocalName == FileElementName)
                {
                    files.Add(new Configuration.FileInfo()
                    {
                        TemplatePath = element.GetAttribute(TemplateAttributeName),
                        TargetPath = element.GetAttribute(TargetAttributeName)
                    });
                }
            }

            return files;
        }
    }
}
