/*
 * Starts the convert, configure and upgrade wizards for WPF projects. Each entry point builds a
 * configuration style from the service provider and hands it to LaunchWizard together with
 * PrepareWizard. PrepareWizard populates the control resolver and resets the context's log
 * service. Only conversion adds a prerequisite gate, which refuses .NET 2.0 and 3.0 targets.
 */
namespace Telerik.Windows.WPF.VSX.ProjectConfigurators {
    using System;
    using Telerik.VSX.ProjectConfiguration;
    using Telerik.WizardFramework;
    using Telerik.Windows.WPF.VSX.Helpers;

    internal class StreamlinedProjectConfiguration : Telerik.VSX.ProjectConfiguration.StreamlinedProjectConfiguration {
        private IServiceProvider serviceProvider;
        public StreamlinedProjectConfiguration(IServiceProvider serviceProvider) {
            this.serviceProvider = serviceProvider;
        }
        public void StartConvertWizard() {
            ProjectConfigurationStyle options = ProjectConfigurationStyles.ProjectConversion(this.serviceProvider);
            // The lambda captures options, so the prerequisite check reads the framework from the
            // wizard context of this same launch.
            LaunchWizard(options, this.PrepareWizard, () => CheckPrerequisitesMet(options));
        }

        public void StartConfigureWizard() {
            ProjectConfigurationStyle options = ProjectConfigurationStyles.ProjectConfiguration(this.serviceProvider);
            // No .NET 3.5 gate here: the configure scenario warns of a .NET 3.0 project and moves
            // it to .NET 3.5 (TargetFrameworkWarning, ChangeTargetFrameworkAction).
            LaunchWizard(options, this.PrepareWizard);
        }

        /// <summary>
        /// This overload passes data gathered before the wizard into the upgrade style; the
        /// parameterless overload below leaves it out.
        /// </summary>
        public void StartUpgradeWizard(IPropertyDataDictionary preWizardData) {
            ProjectConfigurationStyle options = ProjectConfigurationStyles.ProjectUpgrade(this.serviceProvider, preWizardData);
            LaunchWizard(options, this.PrepareWizard);
        }

        public void StartUpgradeWizard() {
            ProjectConfigurationStyle options = ProjectConfigurationStyles.ProjectUpgrade(this.serviceProvider);
            LaunchWizard(options, this.PrepareWizard);
        }

        public void PrepareWizard(ProjectConfigurationStyle options) {
            WPFControlResolverPopulator.PopulateControlResolver();
            // Resetting the log here keeps entries from an earlier run on the same context out of
            // this wizard's log.
            options.WizardContext.LogService.Reset();
        }

        private bool CheckPrerequisitesMet(ProjectConfigurationStyle options) {
            // Delegates to PrerequisitesHelper, which shows the error message itself, so this
            // method only passes the result on.
            return PrerequisitesHelper.CheckPrerequisitesMet(options.WizardContext.GetTargetFramework());
        }
    }
}
