/*
 * Wizard control that shows a warning and writes the user's show-again choice straight into the
 * user settings. InitModel keeps the wizard context, and PostInit attaches a single handler to the
 * UI's ShowWarningSettingChanged event. That handler copies UI.ShowWarningSetting into
 * UserSettings.ShowVs2008NoServicePackWarning. The control passes no values on, so
 * GetPropertyValue returns null for every name.
 */
using System;
using System.Windows.Forms;
using Telerik.Web.UI.VSX.Controls.Models;
using Telerik.Web.UI.VSX.Controls.UI;
using Telerik.Web.UI.VSX.Helpers;
using Telerik.Web.UI.VSX.UserSettings;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardFramework;
using Telerik.VSX.WizardEngine.Controls;
using Telerik.VSX.WizardEngine.Configuration;
using EnvDTE;

namespace Telerik.Web.UI.VSX.Controls
{
    internal class Vs2008NoServicePackWarning : WizardControl<Vs2008NoServicePackWarningModel, Vs2008NoServicePackWarningUI>
    {
        #region Fields

        /// <summary>
        /// Set once PostInit has attached the handler, so repeated PostInit calls do not attach it
        /// again and each change writes the setting once.
        /// </summary>
        bool subscribed;
        WizardContextUIComponentsBase context;

        #endregion

        #region Constructor

        public Vs2008NoServicePackWarning(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
            // The control is marked valid from construction, so by default it does not hold the
            // wizard back.
            this.SetValidState(true);
        }

        #endregion

        #region Properties

        protected virtual UserSettings.UserSettings UserSettings
        {
            get
            {
                // Reads through the context stored by InitModel; before InitModel runs, context is
                // null and this throws.
                return (UserSettings.UserSettings)this.context.Configuration.UserSettings;
            }
        }

        #endregion

        #region Methods

        public override object GetPropertyValue(string propertyName)
        {
            return null;
        }

        protected override IWizardControlModel CreateModel()
        {
            return new Vs2008NoServicePackWarningModel();
        }

        protected override IWizardControlUI CreateUI(string typeName)
        {
            return new Vs2008NoServicePackWarningUI();
        }

        protected override void InitModel(IPropertyDataDictionary allPropertyValues, Telerik.VSX.WizardEngine.WizardContext context)
        {
            // The context must be a WizardContextUIComponentsBase, otherwise this cast throws
            // InvalidCastException.
            this.context = (WizardContextUIComponentsBase)context;
        }

        protected override void InitUI()
        {
        }

        protected override void PostInit()
        {
            base.PostInit();

            if (!this.subscribed)
            {
                this.UI.ShowWarningSettingChanged += new EventHandler(ShowWarningSettingChanged);
                this.subscribed = true;
            }
        }

        private void ShowWarningSettingChanged(object sender, EventArgs e)
        {
            this.UserSettings.ShowVs2008NoServicePackWarning = this.UI.ShowWarningSetting;
        }

        #endregion
    }
}
