/*
 * A fixed page definition for the scenario picker, with set text, valid and visible from the
 * start; ScenarioSelectionDispatcher always puts it first in its items.
 */
using System.Collections.Generic;
using Telerik.WizardFramework.Navigation;

namespace Telerik.WizardFramework.ScenarioDriven
{
    /// <summary>
    /// The page on which the user picks a scenario of the library.
    /// </summary>
    public class ScenarioSelectorPageDef : IWizardPageDef
    {
        public ScenarioSelectorPageDef()
        {
            this.Title = "Select a scenario";
            this.Description = "Choose the scenario to run. Its pages follow this one.";
            this.IsDataValid = true;
            this.IsVisible = true;
        }

        public string Title { get; private set; }

        public string Description { get; private set; }

        public bool IsDataValid { get; set; }

        public bool IsVisible { get; set; }

        public IWizardItemContainer Container { get; set; }

        /// <summary>
        /// No actions and no visibility condition: the page is always shown and adds nothing to
        /// PageActions.
        /// </summary>
        public IList<IActionDef> Actions
        {
            get { return null; }
        }

        public ICondition VisibilityCondition
        {
            get { return null; }
        }

        /// <summary>
        /// The page has nothing to set up from the gathered data.
        /// </summary>
        public void Init(IPropertyDataDictionary gatheredData)
        {
        }
    }
}
