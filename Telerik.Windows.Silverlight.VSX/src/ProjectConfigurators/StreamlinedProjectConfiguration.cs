/*
 * Starts the Silverlight project wizards for conversion, configuration and upgrade. Each start
 * method builds a style for its kind of wizard and passes it to the inherited LaunchWizard with
 * PrepareWizard and CheckPrerequisitesMet, so every wizard gets the same preparation and the same
 * prerequisite check. The check blocks only when the host is DTE version "9.0" and no Silverlight
 * 3.0 tools path is registered.
 */
namespace Telerik.Windows.Silverlight.VSX.ProjectConfigurators
{
    using System;
    using System.Windows.Forms;

    using EnvDTE;

    using Telerik.VSX.ProjectConfiguration;
    using Telerik.Windows.Silverlight.VSX.Helpers;
    using Telerik.WizardFramework;

    internal class StreamlinedProjectConfiguration : Telerik.VSX.ProjectConfiguration.StreamlinedProjectConfiguration
    {
        private const string NoSl3Message = "You need to install the Silverlight 3 Tools before creating a Telerik Silverlight project";

        private const string MessageCaption = "Telerik Visual Studio Extensions for Silverlight";

        private IServiceProvider serviceProvider;

        public StreamlinedProjectConfiguration(IServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
        }

        public void StartConvertWizard()
        {
            var style = ProjectConfigurationStyles.ProjectConversion(this.serviceProvider);
            this.LaunchWizard(
                style,
                this.PrepareWizard,
                this.CheckPrerequisitesMet);
        }

        public void StartConfigureWizard()
        {
            var style = ProjectConfigurationStyles.ProjectConfiguration(this.serviceProvider);
            this.LaunchWizard(
                style,
                this.PrepareWizard,
                this.CheckPrerequisitesMet);
        }

        /// <summary>
        /// Passes data gathered before the wizard into the upgrade style; the overload below starts
        /// the upgrade without it.
        /// </summary>
        public void StartUpgradeWizard(IPropertyDataDictionary preWizardData)
        {
            var style = ProjectConfigurationStyles.ProjectUpgrade(this.serviceProvider, preWizardData);
            this.LaunchWizard(
                style,
                this.PrepareWizard,
                this.CheckPrerequisitesMet);
        }

        public void StartUpgradeWizard()
        {
            var style = ProjectConfigurationStyles.ProjectUpgrade(this.serviceProvider);
            this.LaunchWizard(
                style,
                this.PrepareWizard,
                this.CheckPrerequisitesMet);
        }

        public void PrepareWizard(ProjectConfigurationStyle options)
        {
            // Fills the control resolver and resets the context's log service, so each launch
            // starts with a populated resolver and an empty log.
            SLControlResolverPopulator.PopulateControlResolver();
            options.WizardContext.LogService.Reset();
        }

        private bool CheckPrerequisitesMet()
        {
            var dte = (DTE)this.serviceProvider.GetService(typeof(DTE));
            string tools = Helpers.Registry.GetSilverlight30Tools();
            // Both conditions must hold: with the tools path registered, or on any other DTE
            // version, the wizard proceeds; for example version "9.0" with no install path value
            // shows the error and returns false.
            if (string.IsNullOrEmpty(tools) &&
                dte.Version == "9.0")
            {
                MessageBox.Show(
                    NoSl3Message,
                    MessageCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                // Reports the prerequisite as unmet to LaunchWizard after the user has seen the
                // message.
                return false;
            }

            return true;
        }
    }
}
