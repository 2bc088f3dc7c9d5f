/*
 * Creates the wizard context for the web UI components. The constructors hand the project, the
 * service provider and an optional target framework to the base class. The two factory overrides
 * give the base class a web configuration and the web UI product info.
 */
using System;
using Telerik.VSX;
using Telerik.VSX.Helpers;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WizardFramework;
using Telerik.VSX.TextTemplating;
namespace Telerik.Web.UI.VSX.Helpers
{
    internal class WebUIWizardContext : WizardContextUIComponentsBase
    {
        public WebUIWizardContext(IProjectWrap project, IServiceProvider serviceProvider, TargetFramework targetFramework)
           : base(project, serviceProvider, targetFramework)
        {
        }
        /// <summary>
        /// This overload leaves the choice of target framework to the base class's two-argument
        /// constructor.
        /// </summary>
        public WebUIWizardContext(IProjectWrap project, IServiceProvider serviceProvider)
            : base(project, serviceProvider)
        {
        }
        protected override ConfigurationBase CreateConfiguration()
        {
            return new WebConfiguration();
        }
        protected override ProductInfo GetProductInfo()
        {
            return WebUIProductInfo.Get();
        }
    }
}
