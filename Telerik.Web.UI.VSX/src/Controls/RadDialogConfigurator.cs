using System.Collections.Generic;
using Telerik.WizardFramework.ScenarioDriven;
using Telerik.WizardFramework;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Controls;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.Web.UI.VSX.Controls.Models;
using Telerik.Web.UI.VSX.Controls.UI;

namespace Telerik.Web.UI.VSX.Controls
{
    /// <summary>
    /// Wizard page that collects the message and title texts for the dialog types chosen on an
    /// earlier step.
    /// </summary>
    class RadDialogConfigurator : WizardControl<RadDialogConfiguratorModel, RadDialogConfiguratorUI>
    {
        private const string RadAlertMessagePropertyName = "RadAlertMessage";
        private const string RadAlertTitlePropertyName = "RadAlertTitle";

        private const string RadConfirmMessagePropertyName = "RadConfirmMessage";
        private const string RadConfirmTitlePropertyName = "RadConfirmTitle";

        private const string RadPromptAnswerPropertyName = "RadPromptAnswer";
        private const string RadPromptMessagePropertyName = "RadPromptMessage";
        private const string RadPromptTitlePropertyName = "RadPromptTitle";

        public RadDialogConfigurator(FieldInfo fieldInfo) : base(fieldInfo)
        {
            // Always valid, because every field is optional text.
            IsValid = true;
        }

        #region Public methods
        /// <summary>
        /// The property names must match the keys that templates read. An unknown name yields null,
        /// not an exception.
        /// </summary>
        public override object GetPropertyValue(string propertyName)
        {
            switch (propertyName)
            {
                case RadAlertMessagePropertyName:
                    return UI.RadAlertMessage;

                case RadAlertTitlePropertyName:
                    return UI.RadAlertTitle;

                case RadConfirmMessagePropertyName:
                    return UI.RadConfirmMessage;

                case RadConfirmTitlePropertyName:
                    return UI.RadConfirmTitle;

                case RadPromptAnswerPropertyName:
                    return UI.RadPromptAnswer;

                case RadPromptMessagePropertyName:
                    return UI.RadPromptMessage;

                case RadPromptTitlePropertyName:
                    return UI.RadPromptTitle;
                     
                default:
                    return null;
            }
        }
        #endregion Public methods

        #region Protected methods
        protected override void InitModel(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            // The order of the tabs is alert, confirm, prompt, whatever order the selections were
            // made in. The tab names reuse the selection keys, so the UI must recognise those
            // strings.
            Model.Tabs = new List<string>();
            if (GetRadAlertSelectedProperty(allPropertyValues))
            {
                Model.Tabs.Add("RadAlertSelected");
            }

            if (GetRadConfirmSelectedProperty(allPropertyValues))
            {
                Model.Tabs.Add("RadConfirmSelected");
            }

            if (GetRadPromptSelectedProperty(allPropertyValues))
            {
                Model.Tabs.Add("RadPromptSelected");
            }
        }

        protected bool GetRadConfirmSelectedProperty(IPropertyDataDictionary allPropertyValues)
        {
            // A missing key counts as not selected. A present key must hold a bool, or the cast
            // throws.
            return allPropertyValues.ContainsKey("RadConfirmSelected") && (bool)allPropertyValues["RadConfirmSelected"].Value;
        }
        
        protected bool GetRadPromptSelectedProperty(IPropertyDataDictionary allPropertyValues)
        {
            return allPropertyValues.ContainsKey("RadPromptSelected") && (bool)allPropertyValues["RadPromptSelected"].Value;
        }
        
        protected bool GetRadAlertSelectedProperty(IPropertyDataDictionary allPropertyValues)
        {
            return allPropertyValues.ContainsKey("RadAlertSelected") && (bool)allPropertyValues["RadAlertSelected"].Value;
        }
        
        protected override void InitUI()
        {
            // Clearing first stops re-initialisation from duplicating tabs.
            UI.ClearItems();

            foreach (var tab in Model.Tabs)
            {
                UI.AddTab(tab);
            }
        }

        protected override IWizardControlModel CreateModel()
        {
            return new RadDialogConfiguratorModel();
        }

        protected override IWizardControlUI CreateUI(string typeName)
        {
            return new RadDialogConfiguratorUI();
        }
        #endregion Protected methods
    }
}
