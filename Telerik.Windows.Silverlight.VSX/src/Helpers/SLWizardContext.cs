/*
 * Supplies the Silverlight pieces a wizard context needs: a fresh SLConfiguration for settings and
 * the shared SLProductInfo instance. The two constructors differ only in whether a target
 * framework is passed to the base.
 */
namespace Telerik.Windows.Silverlight.VSX.Helpers
{
    using System;

    using Telerik.VSX;
    using Telerik.VSX.Helpers;
    using Telerik.VSX.Internal.ProjectManagement;
    using Telerik.VSX.WizardFramework;

    internal class SLWizardContext : WizardContextUIComponentsBase
    {
        public SLWizardContext(IProjectWrap project, IServiceProvider serviceProvider)
            : base(project, serviceProvider)
        {
        }

        public SLWizardContext(IProjectWrap project, IServiceProvider serviceProvider, TargetFramework targetFramework)
            : base(project, serviceProvider, targetFramework)
        {
        }

        protected override ConfigurationBase CreateConfiguration()
        {
            // A new configuration object per call; nothing is cached here.
            ConfigurationBase result = new SLConfiguration();
            return result;
        }

        protected override ProductInfo GetProductInfo()
        {
            return SLProductInfo.Get();
        }
    }
}
