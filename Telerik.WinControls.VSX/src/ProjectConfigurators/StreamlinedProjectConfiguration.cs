/*
 * Starts the convert, configure and upgrade wizards for existing WinForms projects. Each Start
 * method builds a configuration style from the stored service provider. It then passes that style
 * to LaunchWizard, with PrepareWizard as the preparation callback. PrepareWizard fills the control
 * resolver and resets the log service of the style's wizard context.
 */
using System;
using EnvDTE;
using Telerik.VSX;
using Telerik.VSX.ProjectConfiguration;
using Telerik.VSX.WizardEngine;
using Telerik.WinControls.VSX.Helpers;

namespace Telerik.WinControls.VSX.ProjectConfigurators
{
    internal class StreamlinedProjectConfiguration : Telerik.VSX.ProjectConfiguration.StreamlinedProjectConfiguration
    {
        private readonly IServiceProvider serviceProvider;

        public StreamlinedProjectConfiguration(IServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
        }

        public void StartConvertWizard()
        {
            var o = ProjectConfigurationStyles.ProjectConversion(serviceProvider);
            LaunchWizard(o, PrepareWizard);
        }


        public void StartConfigureWizard()
        {
            var o = ProjectConfigurationStyles.ProjectConfiguration(serviceProvider);
            LaunchWizard(o, PrepareWizard);
        }

        /// <summary>
        /// This overload passes property data gathered before the wizard into the upgrade style.
        /// The parameterless overload below leaves it out.
        /// </summary>
        public void StartUpgradeWizard(Telerik.WizardFramework.IPropertyDataDictionary preWizardData)
        {
            var o = ProjectConfigurationStyles.ProjectUpgrade(serviceProvider, preWizardData);
            LaunchWizard(o, PrepareWizard);
        }

        public void StartUpgradeWizard()
        {
            var o = ProjectConfigurationStyles.ProjectUpgrade(serviceProvider);
            LaunchWizard(o, PrepareWizard);
        }


        public void PrepareWizard(ProjectConfigurationStyle options)
        {
            WFControlResolverPopulator.PopulateControlResolver();

            options.WizardContext.LogService.Reset();
        }
    }
}
