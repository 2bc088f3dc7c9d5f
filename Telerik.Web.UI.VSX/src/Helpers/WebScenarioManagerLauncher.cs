/*
 * Launches the scenario wizard for the selected project from a command. Start decides whether the
 * project must be converted, asks the user to confirm the conversion, and then runs one of two
 * data populators that fill the predefined wizard data; a populator failure is shown in a message
 * box and stops the launch. For an enabled project the data comes from the project's own
 * references and global properties. For a project to be converted it comes from the first
 * installed distribution that matches the IDE version and target framework, plus the pre-wizard
 * data of the conversion style.
 */
using System;
using EnvDTE;
using System.Collections.Generic;
using Telerik.WizardFramework;
using System.Windows.Forms;
using Telerik.Web.UI.VSX.Helpers.WebConfigMerger;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.Internal;
using Telerik.VSX;
using Telerik.VSX.ProjectConfiguration;
using Telerik.Web.UI.VSX.ProjectConfigurators;
using Telerik.Web.UI.VSX.AssemblyDiscovery;
using Telerik.Web.UI.VSX.TemplateProcessing;
using Telerik.VSX.Helpers;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.DistributionListing;

namespace Telerik.Web.UI.VSX.Helpers
{
    class WebScenarioManagerLauncher
    {
        private const string ErrorMessageTitle = "Unable to launch item template wizard";
        private const string ProjectItemNotInProjectMessage = "Scenario wizard not available. The selected folder is not part of the project.";
        private const string ItemTemplateConvertTitle = "Not a Telerik enabled project";
        static readonly string ItemTemplateConvertMessage = "Your project will be Telerik enabled at the end of the wizard." + Environment.NewLine + "Do you wish to continue?";


        private IServiceProvider serviceProvider;
        /// <summary>
        /// Filled by TryPrepareData and read by Start through PredefinedData; it holds a fresh
        /// dictionary even when population fails.
        /// </summary>
        private IPropertyDataDictionary predefinedData;

        /// <summary>
        /// Private, so instances come only from Start.
        /// </summary>
        private WebScenarioManagerLauncher(IServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
        }

        public IPropertyDataDictionary PredefinedData
        {
            get
            {
                return predefinedData;
            }
        }

        /// <summary>
        /// Prompts the user that the project will be Telerik enabled at the end of the wizard
        /// </summary>
        /// <returns>True if the user accepted the message box; otherwise, false</returns>
        public bool AskUserForTelerikEnabling()
        {
            DialogResult result = MessageBox.Show(ItemTemplateConvertMessage, ItemTemplateConvertTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (result == DialogResult.Yes)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Tries to prepare the wizard data.
        /// </summary>
        /// <param name="converting">A value indicating whether we are converting the project.</param>
        /// <returns><c>true</c> if everything is OK; otherwise, <c>false</c>.</returns>
        public bool TryPrepareData(bool converting)
        {
            AbstractDataPopulator populator;
            // Conversion draws its data from an installed distribution; otherwise the data is read
            // from the selected project.
            if (converting)
            {
                populator = new ConvertDataPopulator(serviceProvider);
            }
            else
            {
                populator = new DataPopulator(serviceProvider);
            }

            // On failure the populator's ErrorMessage is shown, and the wizard data is left as the
            // populator's new, incomplete dictionary.
            if (!populator.TryPopulateData(out predefinedData))
            {
                MessageBox.Show(populator.ErrorMessage, ErrorMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The scenario command's entry: for a project not yet enabled for the suite, once the user
        /// agrees to its enabling at the end of the wizard, starts the scenario wizard of the
        /// first selected project with the data prepared for it.
        /// </summary>
        public static void Start(IServiceProvider serviceProvider)
        {
            WebScenarioManagerLauncher launcher = new WebScenarioManagerLauncher(serviceProvider);
            // A project that cannot be found counts as not enabled, so it goes down the conversion
            // path.
            bool converting = !launcher.IsProjectTelerikEnabled();
            // The short-circuit order matters: confirmation is asked only when converting, and
            // data is prepared only once the user has agreed.
            if ((converting && !launcher.AskUserForTelerikEnabling()) || !launcher.TryPrepareData(converting))
            {
                return;
            }

            DTE dte = (DTE)serviceProvider.GetService(typeof(DTE));
            // The project is looked up again from the current selection, separately from the
            // lookups the populators made.
            WebScenarioManager.GetForProject(serviceProvider, ProjectRetriever.GetFirstSelectedProject(dte), converting).Start(launcher.PredefinedData, null);
        }

        private bool IsProjectTelerikEnabled()
        {
            DTE dte = (DTE)serviceProvider.GetService(typeof(DTE));

            ProjectWrap project = ProjectWrapFactory.Instance.GetForFirstSelectedProject(dte);
            if (project != null && project.IsTelerikEnabled)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Base for the two ways of filling wizard data: TryPopulateData returns false and sets
        /// ErrorMessage when it cannot go on.
        /// </summary>
        private abstract class AbstractDataPopulator
        {
            public AbstractDataPopulator(IServiceProvider serviceProvider)
            {
                this.ServiceProvider = serviceProvider;
            }

            public string ErrorMessage { get; protected set; }

            protected IServiceProvider ServiceProvider { get; private set; }

            public abstract bool TryPopulateData(out IPropertyDataDictionary predefinedData);
        }

        private class DataPopulator : AbstractDataPopulator
        {
            private const string AssemblyAttribute = "assembly";
            private const string UnsupportedAssemblyMessage = "RadControls for ASP.NET AJAX Visual Studio Extensions templates do not support the Telerik.Web.UI assembly used by this project.\nPlease, reconfigure the project and choose another Telerik.Web.UI assembly.";
            private const string ProjectNotFoundMessage = "Telerik-enabled project could not be found.";

            ProjectWrap project;

            public DataPopulator(IServiceProvider serviceProvider)
                : base(serviceProvider)
            {
                // The project is captured at construction, so it reflects the selection at the
                // time the launcher was started.
                project = ProjectWrapFactory.Instance.GetForFirstSelectedProject(ServiceProvider);
            }

            public override bool TryPopulateData(out IPropertyDataDictionary predefinedData)
            {
                predefinedData = new PropertyDataDictionary();

                if (project == null)
                {
                    ErrorMessage = ProjectNotFoundMessage;
                    return false;
                }

                // A project without a supported main assembly reference stops here, before any
                // data is written.
                if (!SupportedAssemblyChecker.CheckProjectContainsSupportedTelerikAssembly(project))
                {
                    ErrorMessage = UnsupportedAssemblyMessage;
                    return false;
                }

                // Both switches default to true when the project property is missing or is not a
                // valid boolean.
                predefinedData["UseAjaxifiedTemplates"] = PropertyData.Create<bool>(GetProjectProperty("UseAjaxifiedTemplates"));
                predefinedData["UseJQuerySupport"] = PropertyData.Create<bool>(GetProjectProperty("UseJQuerySupport"));

                // The assembly keys are added only when the reference resolves to an assembly; a
                // null result still returns true with just the two switches.
                AssemblyWrap assembly = project.GetAssemblyReference("Telerik.Web.UI").GetAssemblyReference();
                if (assembly != null)
                {
                    predefinedData["MainAssemblyLoadInformation"] = PropertyData.Create<string>(assembly.LoadInformation);
                    if (assembly.Type == AssemblyWrapType.Path)
                    {
                        // Just using full name since it is a fixed path assembly
                        predefinedData["TelerikWebUIAssemblyName"] = PropertyData.Create<string>(assembly.AssemblyName.FullName);
                    }
                    else
                    {
                        // Any other kind of assembly is recorded by simple name only, without
                        // version, culture or key token.
                        predefinedData["TelerikWebUIAssemblyName"] = PropertyData.Create<string>(assembly.AssemblyName.Name);
                    }
                }

                return true;
            }

            /// <summary>
            /// Reads a project global property as a flag: null, empty or unparsable text gives
            /// true, e.g. "False" gives false while "no" gives true.
            /// </summary>
            private bool GetProjectProperty(string propertyName)
            {
                string containerTypeString = project.GetProjectGlobalProperty(propertyName);
                if (string.IsNullOrEmpty(containerTypeString))
                {
                    return true;
                }

                bool isAjaxified = true;
                if (!bool.TryParse(containerTypeString, out isAjaxified))
                {
                    return true;
                }

                return isAjaxified;
            }
        }

        private class ConvertDataPopulator : AbstractDataPopulator
        {
            private const string AssemblyNotFoundMessage = "Unable to find Telerik.Web.UI assembly. Please check that you have a valid installation of Telerik RadControls for ASP.NET AJAX.";

            private string loadInformation;

            public ConvertDataPopulator(IServiceProvider serviceProvider)
                : base(serviceProvider)
            {
            }

            public override bool TryPopulateData(out IPropertyDataDictionary predefinedData)
            {
                predefinedData = new PropertyDataDictionary();

                // The distribution's load information is kept in a field because AddAssemblyInfo
                // reads it next.
                loadInformation = GetLoadInformation(this.ServiceProvider);
                if (string.IsNullOrEmpty(loadInformation))
                {
                    ErrorMessage = AssemblyNotFoundMessage;
                    return false;
                }

                // Assembly data is added before configuration data, and AddConfigurationInfo never
                // overwrites existing keys, so the assembly values win on any clash.
                AddAssemblyInfo(predefinedData);
                AddConfigurationInfo(predefinedData);

                return true;
            }

            private void AddAssemblyInfo(IPropertyDataDictionary predefinedData)
            {
                AssemblyWrap assembly = AssemblyWrapFactory.Instance.GetAssembly(loadInformation);

                List<Telerik.VSX.Helpers.GlobalAssemblyCache.AssemblyDetailBase> assemblyNames = new List<Telerik.VSX.Helpers.GlobalAssemblyCache.AssemblyDetailBase>();
                Telerik.VSX.Helpers.GlobalAssemblyCache.GacEnumerable gacEnumerable = Telerik.VSX.Helpers.GlobalAssemblyCache.GacEnumerable.New;
                foreach (Telerik.VSX.Helpers.GlobalAssemblyCache.IAssemblyName assemblyName in gacEnumerable)
                {
                    assemblyNames.Add(new Telerik.VSX.Helpers.GlobalAssemblyCache.AssemblyDetail(assemblyName));
                }

                // The chosen distribution assembly serves both as the main assembly and as the
                // only selected reference.
                predefinedData["MainAssemblyLoadInformation"] = PropertyData.Create<string>(assembly.LoadInformation);
                predefinedData["TelerikWebUIAssemblyName"] = PropertyData.Create<string>(assembly.AssemblyName.Name);
                predefinedData["SelectedAssemblyReferences"] = PropertyData.Create<List<string>>(new List<string>() { assembly.LoadInformation });
            }

            private void AddConfigurationInfo(Telerik.WizardFramework.IPropertyDataDictionary predefinedData)
            {
                // The conversion style is built from the service provider with a null second
                // argument, and only its pre-wizard entries are used.
                ProjectConfigurationStyle configurationStyle = ProjectConfigurationStyles.ConvertProject(this.ServiceProvider, null);

                foreach (KeyValuePair<string, PropertyData> pair in configurationStyle.PreWizardData)
                {
                    if (!predefinedData.ContainsKey(pair.Key))
                    {
                        predefinedData.Add(pair.Key, pair.Value);
                    }
                }
            }

            private string GetLoadInformation(IServiceProvider serviceProvider)
            {
                DTE dte = (DTE)serviceProvider.GetService(typeof(DTE));

                ProjectWrap project = ProjectWrapFactory.Instance.GetForFirstSelectedProject(dte);

                // Distributions are searched with the IDE version and filtered by the first
                // selected project's target framework; the first match wins, and no match yields
                // an empty string that the caller reports as an error.
                WebUIDistributionSearcher wuiSearcher = new WebUIDistributionSearcher(dte.Version);
                TargetedUpdateCheckerDistributionFilter filter = new TargetedUpdateCheckerDistributionFilter(project.TargetFramework);

                IList<DistributionToken> distributionTokensList = FilteredDistributionFetcher.GetFilteredDistributions(wuiSearcher, filter);
                if (distributionTokensList.Count > 0)
                {
                    return distributionTokensList[0].GetLoadInformation();
                }

                return string.Empty;
            }
        }
    }
}
