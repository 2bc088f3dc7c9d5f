/*
 * Starts the project upgrade, web site conversion, web application conversion and configuration
 * wizards from one service provider. Each Start method builds its options from a
 * ProjectConfigurationStyles factory. It then passes those options to LaunchWizard together with
 * PrepareWizard, which fills the web control resolver and resets the wizard context's log service.
 */
namespace Telerik.Web.UI.VSX.ProjectConfigurators
{
    using System;
    using System.Windows.Forms;
    using Telerik.VSX;
    using Telerik.VSX.CommandStateResolving;
    using Telerik.VSX.ProjectConfiguration;
    using Telerik.Web.UI.VSX.Helpers;
    using Telerik.Web.UI.VSX.TemplateProcessing;

    internal class StreamlinedProjectConfiguration : Telerik.VSX.ProjectConfiguration.StreamlinedProjectConfiguration
    {
        /// <summary>
        /// Set once in the constructor and handed to every options factory.
        /// </summary>
        private IServiceProvider serviceProvider;

        public StreamlinedProjectConfiguration(IServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
        }

        public void StartUpgradeWizard()
        {
            var options = ProjectConfigurationStyles.ProjectUpgrade(this.serviceProvider);

            this.LaunchWizard(options, PrepareWizard);
        }

        public void StartUpgradeWizard(Telerik.WizardFramework.IPropertyDataDictionary preWizardData)
        {
            // Same as the parameterless upgrade, except that preWizardData is passed on to the
            // upgrade options factory.
            var options = ProjectConfigurationStyles.ProjectUpgrade(this.serviceProvider, preWizardData);

            this.LaunchWizard(options, PrepareWizard);
        }

        public void StartConvertWebSiteWizard()
        {
            // The two conversions differ only in the resource string passed to ConvertProject.
            var options = ProjectConfigurationStyles.ConvertProject(this.serviceProvider, Telerik.Web.UI.VSX.Properties.Resources.ConvertToSite);

            this.LaunchWizard(options, PrepareWizard);
        }

        public void StartConvertWebApplicationWizard()
        {
            var options = ProjectConfigurationStyles.ConvertProject(this.serviceProvider, Telerik.Web.UI.VSX.Properties.Resources.ConvertToAppplication);

            this.LaunchWizard(options, PrepareWizard);
        }

        public void StartConfigureWizard()
        {
            var options = ProjectConfigurationStyles.ProjectConfiguration(this.serviceProvider);

            this.LaunchWizard(options, this.PrepareWizard);
        }

        private static bool CheckProjectSupportsUpgrade(Telerik.VSX.Internal.ProjectManagement.IProjectWrap wizardProject)
        {
            // Sitefinity projects get a warning box and false; every other project returns true.
            if (Helpers.ProjectWrap.CheckIsSitefinityProject(wizardProject))
            {
                MessageBox.Show("The RadControls for ASP.NET AJAX Upgrade Wizard does not support upgrading Sitefinity projects.", "Warning");
                return false;
            }

            return true;
        }

        private void PrepareWizard(ProjectConfigurationStyle options)
        {
            // Every Start method passes this callback, so all five launches share the same
            // resolver fill and log reset.
            WebScenarioManager.PopulateControlResolver();

            options.WizardContext.LogService.Reset();
        }
    }
}
