/*
 * Provides one web scenario manager per WebUIWizardContext, cached in a lazily created static
 * dictionary; the GetForProject overloads wrap an EnvDTE project in a context and then look up or
 * create its manager. Constructing a manager registers template control types with the type
 * resolver, only on the first call, and resets the context's log. A static flag set by the
 * three-argument overload decides whether PrepareActionsList appends the project-conversion
 * actions, and because it is static it stays in effect for later calls of any overload until set
 * again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Telerik.VSX.Controls;
using Telerik.VSX.Internal;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.ScenarioManagement;
using Telerik.VSX.WizardEngine.UI;
using Telerik.Web.UI.VSX.Controls;
using Telerik.Web.UI.VSX.Helpers;
using Telerik.Web.UI.VSX.ProjectConfigurators;
using Telerik.Web.UI.VSX.Properties;
using Telerik.WizardFramework.UI;

namespace Telerik.Web.UI.VSX.TemplateProcessing
{
    internal class WebScenarioManager : ScenarioManager
    {
        /// <summary>
        /// Whether the control resolver has already been populated
        /// </summary>
        private static bool controlResolverPopulated = false;

        /// <summary>
        /// The scenario managers created so far, one per wizard context
        /// </summary>
        private static IDictionary<WebUIWizardContext, ScenarioManager> instances;

        /// <summary>
        /// The wizard context for the current instance
        /// </summary>
        private WebUIWizardContext webUIWizardContext;

        /// <summary>
        /// Shared by all instances: only the shouldConvert overload writes it, and
        /// PrepareActionsList reads it, so a later two-argument call reuses the last value.
        /// </summary>
        private static bool shouldConvertProject = false;

        /// <summary>
        /// Prevents a default instance of the <see cref="WebScenarioManager"/> class from being created.
        /// </summary>
        /// <param name="webUIWizardContext">The wizard context.</param>
        private WebScenarioManager(WebUIWizardContext webUIWizardContext)
        {
            // Runs before anything else so that type names in templates resolve; after the first
            // time it returns at once.
            PopulateControlResolver();

            this.webUIWizardContext = webUIWizardContext;
            // WizardContext returns the field assigned just above, so the log reset must come
            // after that assignment.
            this.WizardContext.LogService.Reset();
        }

        protected override WizardContext WizardContext
        {
            get
            {
                return this.webUIWizardContext;
            }
        }

        private static IDictionary<WebUIWizardContext, ScenarioManager> Instances
        {
            get
            {
                if (instances == null)
                    instances = new Dictionary<WebUIWizardContext, ScenarioManager>();
                return instances;
            }
        }

        /// <summary>
        /// As TypeResolver is not set up in this domain, the typeNames that are given in the template files, won't be resolved. This method populates them.
        /// </summary>
        public static void PopulateControlResolver()
        {
            if (controlResolverPopulated)
                return;
            // The flag is set before the population calls, so if they fail, later calls do not
            // retry them.
            controlResolverPopulated = true;

            BaseControlResolverPopulator.PopulateControlResolver();
            TypeResolver.Instance.SafeAddAssembly(typeof(WebScenarioManager).Assembly);
        }

        public static ScenarioManager GetForProject(System.IServiceProvider serviceProvider, EnvDTE.Project project, bool shouldConvert)
        {
            shouldConvertProject = shouldConvert;
            return GetForProject(serviceProvider, project);
        }

        public static ScenarioManager GetForProject(System.IServiceProvider serviceProvider, EnvDTE.Project project)
        {
            // A new context object is built on each call, so reuse of a cached manager depends on
            // the dictionary matching it to an earlier key.
            WebUIWizardContext context = new WebUIWizardContext( ProjectWrapFactory.Instance.GetForProject(project), serviceProvider);
            return GetForProject(context);
        }

        public static ScenarioManager GetForProject(WebUIWizardContext webUIWizardContext)
        {
            if (Instances.ContainsKey(webUIWizardContext))
                return Instances[webUIWizardContext];

            // add the new instance
            Instances[webUIWizardContext] = new WebScenarioManager(webUIWizardContext);
            // The recursive call now finds the stored manager and takes the lookup branch, so it
            // returns without further recursion.
            return GetForProject(webUIWizardContext);
        }

        protected override ScenarioWizardDataCollector CreateControlTemplateWizardDataCollector()
        {
            IWizardUI wizardForm = WizardForm.Create(
                "Scenario Wizard",
                Resources.AddScenario,
                (Image)Resources.WizardFormBackground,
                this.WizardContext.DTE);

            // The collector gets the context's ControlScenariosFolderPath together with the wizard
            // form created above.
            return new ScenarioWizardDataCollector(this.WizardContext, this.webUIWizardContext.Configuration.ControlScenariosFolderPath, wizardForm);
        }

        protected override void PrepareActionsList(List<WizardFramework.Navigation.IActionDef> actionList)
        {
            if (!shouldConvertProject)
                return;

            // The DTE is cast to the OLE service provider interface to build the provider that
            // ConvertProject takes.
            var sp = new Microsoft.VisualStudio.Data.ServiceProvider(this.WizardContext.DTE as Microsoft.VisualStudio.OLE.Interop.IServiceProvider);
            Telerik.VSX.ProjectConfiguration.ProjectConfigurationStyle convertToWebProj = ProjectConfigurationStyles.ConvertProject(sp, null);

            // Conversion actions are appended after whatever the list already holds, in the
            // scenario's own order.
            foreach (var action in convertToWebProj.Scenario.CustomActions)
            {
                actionList.Add(action);
            }
        }
    }
}
