/*
 * A wizard context for WPF projects that supplies the WPF configuration, with its WPF-specific
 * user settings, and the product info. The second constructor lets the caller pass the target
 * framework explicitly.
 */
namespace Telerik.Windows.WPF.VSX.Helpers {
    using Telerik.VSX;
    using Telerik.VSX.Internal.ProjectManagement;
    using System;
    using Telerik.VSX.WizardFramework;

    internal class WPFWizardContext : WizardContextUIComponentsBase {
        /// <summary>
        /// WPFToolboxConfigurator calls this constructor with a null project, since toolbox setup
        /// has no project.
        /// </summary>
        public WPFWizardContext(IProjectWrap project, IServiceProvider serviceProvider)
            : base(project, serviceProvider) {
        }

        public WPFWizardContext(IProjectWrap project, IServiceProvider serviceProvider, TargetFramework targetFramework)
            : base(project, serviceProvider, targetFramework) {
        }

        protected override ConfigurationBase CreateConfiguration() {
            return new WPFConfiguration();
        }

        protected override Telerik.VSX.Helpers.ProductInfo GetProductInfo() {
            return WpfProductInfo.Get();
        }
    }
}
