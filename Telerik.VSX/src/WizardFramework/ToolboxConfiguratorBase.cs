/*
 * Runs a product's toolbox configuration wizard, and supplies a condition that tells whether an
 * assembly's toolbox items are already registered. ConfigureToolbox loads the ConfigureToolbox
 * scenario from the configuration's folders and seeds the wizard with the current toolbox
 * assembly's load information and the DTE version. It runs the scenario's actions only when data
 * collection finishes. The condition reads back the chosen load information and the DteVersion
 * value from the gathered data.
 */
using System;
using System.Drawing;
using System.Reflection;
using Telerik.VSX.Actions;
using Telerik.VSX.ConfigurationRelated;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.WizardEngine.ScenarioManagement;
using Telerik.VSX.WizardEngine.UI;
using Telerik.WizardFramework;
using Telerik.WizardFramework.Navigation;

namespace Telerik.VSX.WizardFramework
{
    /// <summary>
    /// The toolbox wizard of a product: the ConfigureToolbox scenario, opened on the distribution
    /// whose assembly the toolbox holds now; Finish runs its actions.
    /// </summary>
    public abstract class ToolboxConfiguratorBase
    {
        private const string FormTitle = "Configure Toolbox";
        protected readonly WizardContextUIComponentsBase context;
        private readonly Icon icon;
        private readonly Image background;

        protected ToolboxConfiguratorBase(IServiceProvider serviceProvider, WizardContextUIComponentsBase context, Icon icon, Image background)
        {
            this.context = context;
            this.icon = icon;
            this.background = background;
        }

        public void ConfigureToolbox()
        {
            ProjectManagementScenarioPath path = this.context.Configuration.ProjectManagementFolders.ConfigureToolbox;
            ScenarioDefinition scenario = ScenarioDefinition.Deserialize(path.ScenarioDescriptionFile);
            scenario.SetBaseFolder(path.Folder);
            var preWizardData = new PropertyDataDictionary();
            // A null from the subclass is stored as an empty string, so this key is present even
            // when there is no toolbox assembly.
            preWizardData[UpdateReferencesAction.MainAssemblyLoadInformationKey] = PropertyData.Create<string>(this.GetLatestToolboxAssemblyLoadInfo() ?? string.Empty);
            preWizardData["DteVersion"] = PropertyData.Create<string>(this.context.DTE.Version);
            var executor = new ScenarioDefinitionExecutor(scenario, this.context, WizardForm.Create(FormTitle, this.icon, this.background, this.context.DTE), preWizardData);
            // Any result other than Finished, such as a cancelled wizard, runs no actions.
            if (executor.CollectData() == DataCollectionResult.Finished)
            {
                executor.ExecuteActions();
            }
        }

        /// <summary>
        /// May return null; ConfigureToolbox turns null into an empty string.
        /// </summary>
        protected abstract string GetLatestToolboxAssemblyLoadInfo();
    }

    /// <summary>
    /// True when the assembly chosen (the load information under PropertyName, by default
    /// SelectedAssemblyLoadInformation) is already registered as toolbox items for the
    /// DteVersion's Visual Studio.
    /// </summary>
    public abstract class ToolboxItemsAlreadyPresentCondition : IDescribableCondition
    {
        private string propertyName = "SelectedAssemblyLoadInformation";

        /// <summary>
        /// Only the PropertyName setting is recognised; any other name is ignored.
        /// </summary>
        public void SetProperty(string name, object value)
        {
            if (name == "PropertyName")
            {
                this.propertyName = value.ToString();
            }
        }

        public bool Check(IPropertyDataDictionary allPropertyData)
        {
            PropertyData loadInformation;
            // A missing key, or a value that is not a non-empty string, gives false without asking
            // the subclass.
            if (!allPropertyData.TryGetValue(this.propertyName, out loadInformation) || string.IsNullOrEmpty(loadInformation.Value as string))
            {
                return false;
            }
            // A file path is opened with AssemblyName.GetAssemblyName to get the assembly's full
            // name; any other value is passed on unchanged as the name.
            string fullName = Internal.AssemblyWrap.IsPath((string)loadInformation.Value)
                ? AssemblyName.GetAssemblyName((string)loadInformation.Value).FullName
                : (string)loadInformation.Value;
            return this.CheckToolboxItemsAlreadyPresent(fullName, (string)allPropertyData["DteVersion"].Value);
        }

        /// <summary>
        /// Receives the assembly name from Check and the DteVersion string from the gathered data.
        /// </summary>
        protected abstract bool CheckToolboxItemsAlreadyPresent(string fullAssemblyName, string dteVersion);
    }
}
