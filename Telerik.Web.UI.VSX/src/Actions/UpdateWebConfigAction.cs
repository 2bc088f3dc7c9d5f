/*
 * Supplies the web.config update with a merger manager holding product-specific mergers and,
 * during Init, fills the action data with rendered HTTP handler and module definitions. Init runs
 * the base Init, casts the wizard context to WebUIWizardContext, and hands its
 * ProjectManagementFolders to UnfoldDataProvider. The provider renders two T4 templates, each once
 * for the Classic and once for the Integrated IIS mode at the project's target framework. It then
 * writes the four results and the project language back into the same dictionary it was given.
 */
using Telerik.VSX.ConfigurationRelated;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.ProjectConfiguration;
using Telerik.VSX.Web;
using Telerik.VSX.Web.Actions;
using Telerik.VSX.Web.WebConfigMerger;
using Telerik.VSX.WizardEngine;
using Telerik.WizardFramework;
using Telerik.Web.UI.VSX.Helpers;
using Telerik.Web.UI.VSX.Helpers.WebConfigMerger;
using System.IO;
using Telerik.VSX.TextTemplating;

namespace Telerik.Web.UI.VSX.Actions
{
    // The purpose of this class is to override the CreateMergerManager method
    // and return a MergerManager with RadControls specific mergers for the web.config file.
    internal class UpdateWebConfigAction : UpdateWebConfigActionBase
    {
        /// <summary>
        /// Each call builds a new WebUIMergerManager instance.
        /// </summary>
        protected override MergerManager CreateMergerManager ()
        {
            return new WebUIMergerManager();
        }

        protected override void Init(IProjectWrap project, WizardContext wizardContext, IPropertyDataDictionary actionData)
        {
            // Base Init runs first, so the five keys written below replace any entries of the same
            // names already in actionData.
            base.Init (project, wizardContext, actionData);

            // A direct cast: a wizard context of any other type throws InvalidCastException here,
            // before any unfold data is written.
            Telerik.Web.UI.VSX.Helpers.WebUIWizardContext webUiContext = (Telerik.Web.UI.VSX.Helpers.WebUIWizardContext)wizardContext;
            UnfoldDataProvider unfoldProvider = new UnfoldDataProvider(webUiContext.Configuration.ProjectManagementFolders);

            unfoldProvider.PopulateUnfoldData(actionData, project);
        }

        internal class UnfoldDataProvider
        {
            ProjectManagementFolders projectManagementFolders;

            public UnfoldDataProvider(ProjectManagementFolders projectManagementFolders)
            {
                this.projectManagementFolders = projectManagementFolders;
            }

            /// <summary>
            /// unfoldData is a separate dictionary from data, so the TargetIISVersion and
            /// RuntimeVersion keys set for each render stay out of the caller's dictionary. Each of
            /// the four calls overwrites both keys before rendering, so the renders do not depend
            /// on their order.
            /// </summary>
            public void PopulateUnfoldData(IPropertyDataDictionary data, IProjectWrap wizardProject)
            {
                const string classicProject = "Classic";
                const string integratedProject = "Integrated";
                const string handlersTemplate = "HttpHandlerDefinitions.t4";
                const string modulesTemplate = "HttpModuleDefinitions.t4";

                PropertyDataDictionary unfoldData = new PropertyDataDictionary();
                Dispatcher.MergePropertyData(unfoldData, data);

                string handlersIisClassic = GetHandlersOrModules(handlersTemplate, classicProject, wizardProject.TargetFramework, unfoldData);
                string handlersIisIntegrated = GetHandlersOrModules(handlersTemplate, integratedProject, wizardProject.TargetFramework, unfoldData);
                string modulesIisClassic = GetHandlersOrModules(modulesTemplate, classicProject, wizardProject.TargetFramework, unfoldData);
                string modulesIisIntegrated = GetHandlersOrModules(modulesTemplate, integratedProject, wizardProject.TargetFramework, unfoldData);

                data["HandlersIISClassic"] = PropertyData.Create<string>(handlersIisClassic);
                data["HandlersIISIntegrated"] = PropertyData.Create<string>(handlersIisIntegrated);
                data["ModulesIISClassic"] = PropertyData.Create<string>(modulesIisClassic);
                data["ModulesIISIntegrated"] = PropertyData.Create<string>(modulesIisIntegrated);
                data["Language"] = PropertyData.Create<string>(wizardProject.ProjectLanguageAsString);
            }

            /// <summary>
            /// Resolves the template inside CommonProjectTemplateFilesPath, for example that folder
            /// plus HttpModuleDefinitions.t4, and passes the same folder as the only entry of the
            /// directory array given to ProcessTemplate.
            /// </summary>
            private string GetHandlersOrModules(string templateFileName, string iisConfiguration, TargetFramework targetFramework, IPropertyDataDictionary unfoldData)
            {
                string templateLocation = Path.Combine(projectManagementFolders.CommonProjectTemplateFilesPath, templateFileName);

                unfoldData["TargetIISVersion"] = PropertyData.Create<string>(iisConfiguration);
                // The enum is stored as its integer value, so the template sees a number rather
                // than the member name.
                unfoldData["RuntimeVersion"] = PropertyData.Create<int>((int)targetFramework);

                return TemplateProcessor.ProcessTemplate(templateLocation, unfoldData, new string[] { projectManagementFolders.CommonProjectTemplateFilesPath });
            }
        }
    }
}
