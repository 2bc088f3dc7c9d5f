using System.IO;
using System.Xml;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.ProjectConfiguration;
using Telerik.VSX.TextTemplating;
using Telerik.VSX.Web.Helpers;
using Telerik.VSX.Web.WebConfigMerger;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Actions;
using Telerik.WizardFramework;

namespace Telerik.VSX.Web.Actions
{
    /// <summary>
    /// Brings a web project's web.config in line with the product's: the web.config template of
    /// the WebConfigTemplateFolder argument (a T4 template, given the action's data) is merged into
    /// the project's web.config by the product's merger manager; a project without a web.config
    /// gets the rendered template as its web.config.
    /// </summary>
    public abstract class UpdateWebConfigActionBase : ActionBase
    {
        public const string WebConfigTemplateFolderKey = "WebConfigTemplateFolder";
        public const string WebConfigTemplateFileName = "web.config.t4";

        private const string WebConfigLogTitle = "web.config";
        private const string MergedMessage = "Updated {0}.";
        private const string CreatedMessage = "Created {0}.";

        public override void Execute(WizardContext wizardContext, IPropertyDataDictionary arguments)
        {
            this.Execute(wizardContext.Project, wizardContext, arguments);
        }

        public virtual void Execute(IProjectWrap project, WizardContext wizardContext, IPropertyDataDictionary arguments)
        {
            this.Init(project, wizardContext, arguments);

            string templateFolder = this.GetPropertyValue<string>(WebConfigTemplateFolderKey, arguments);
            XmlDocument template = new XmlDocument();
            template.LoadXml(TemplateProcessor.ProcessTemplate(Path.Combine(templateFolder, WebConfigTemplateFileName), arguments, new string[] { templateFolder }));

            IProjectItemSccOperator sccOperator = new ProjectItemSccOperator(wizardContext.DTE.SourceControl);
            TelerikConfiguredWebConfig webConfig = TelerikConfiguredWebConfig.Retrieve(project);
            if (webConfig == null)
            {
                string filePath = Path.Combine(project.ProjectFolderPath, TelerikConfiguredWebConfig.WebConfigFileName);
                template.Save(filePath);
                project.DteProject.ProjectItems.AddFromFile(filePath);
                wizardContext.LogService.Success(project.ProjectName, WebConfigLogTitle, string.Format(CreatedMessage, filePath));
                return;
            }

            sccOperator.EnsureItemCheckedOut(webConfig.FilePath);
            this.CreateMergerManager().Merge(template, webConfig);
            webConfig.Save();
            wizardContext.LogService.Success(project.ProjectName, WebConfigLogTitle, string.Format(MergedMessage, webConfig.FilePath));
        }

        protected abstract MergerManager CreateMergerManager();

        /// <summary>
        /// Adds to the action's data what the template needs besides the wizard's data.
        /// </summary>
        protected virtual void Init(IProjectWrap project, WizardContext wizardContext, IPropertyDataDictionary actionData)
        {
        }
    }
}
