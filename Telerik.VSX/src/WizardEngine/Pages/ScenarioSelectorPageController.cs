/*
 * Controls the wizard page where the user picks a scenario: the constructor fills the UI from the
 * dispatcher's scenario folder, and each selection change is stored, reported to the dispatcher
 * and decides whether the page is valid. GetData hands the chosen scenario's base folder to later
 * steps as TemplateFolder, and a proceed request from the UI signals that information gathering is
 * ready.
 */
using System;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;
using Telerik.WizardFramework.UI;
using Telerik.VSX.WizardEngine.UI;

namespace Telerik.VSX.WizardEngine.Pages
{
    internal class ScenarioSelectorPageController : WizardPageController<IScenarioSelectorPageUI>, IWizardPage
    {
        private ScenarioSelectionDispatcher dispatcher;

        public ScenarioSelectorPageController(ScenarioSelectionDispatcher dispatcher)
        {
            this.dispatcher = dispatcher;
            this.UI.PopulateScenarios(dispatcher.ScenarioFolder);

            this.UI.ProceedRequested += new EventHandler(this.UI_ProceedRequested);
            this.UI.SelectedScenarioChanged += new EventHandler(this.UI_SelectedScenarioChanged);
        }

        private IScenarioDef SelectedScenario
        {
            get;
            set;
        }

        public override void PostAddToControls()
        {
            // Restores a choice the dispatcher already holds; with none, the UI keeps its own
            // default.
            if (this.dispatcher.SelectedScenario == null)
            {
                return;
            }
            this.UI.SelectScenario(this.dispatcher.SelectedScenario);
        }

        public override StopProcessingResult StopProcessing(bool force)
        {
            return StopProcessingResult.OK;
        }

        public override IPropertyDataDictionary GetData()
        {
            if (SelectedScenario == null)
            {
                // Without a selection an empty dictionary is returned, so no TemplateFolder key
                // exists.
                return new PropertyDataDictionary();
            }
            PropertyDataDictionary data = new PropertyDataDictionary();
            data["TemplateFolder"] = PropertyData.Create<string>(SelectedScenario.BaseFolderPath);
            return data;
        }

        protected override IScenarioSelectorPageUI CreateUI()
        {
            return new ScenarioSelectorPageUI();
        }

        private void UI_SelectedScenarioChanged(object sender, EventArgs e)
        {
            this.SelectedScenario = this.UI.SelectedScenario;
            this.dispatcher.ChooseScenario(SelectedScenario);
            // A cleared selection makes the page invalid.
            this.SetValidState(this.SelectedScenario != null);
        }      

        private void UI_ProceedRequested(object sender, EventArgs e)
        {
            this.OnInformationGatheringReady(EventArgs.Empty);
        }
    }
}
