/*
 * Wizard controls built on this base compute an enabled flag from the wizard's property values and
 * send it, with a warning text, to a UI that supports enable states. UIEnabled holds the flag
 * between the moment it is computed and the moment it is applied. Init computes it before base
 * initialization, InitUI sends the warning and applies it, and ReInit recomputes it and applies it
 * directly. Derived classes change the rule by overriding GetEnabledState, and they must call
 * base.InitUI so the state reaches the UI.
 */
using System;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.Controls.UI;
using Telerik.WizardFramework.ScenarioDriven;
using Telerik.WizardFramework;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Controls;

namespace Telerik.VSX.Controls
{
    public abstract class EnableStateWizardControl<TModel,TUI> : WizardControl<TModel,TUI> 
        where TModel:IWizardControlModel
        where TUI:IWizardControlUI,IEnableStateUI
    {
        public EnableStateWizardControl(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
        }

        /// <summary>
        /// Set only through RefreshUIEnableStateProperty and read by ApplyUIEnabledState.
        /// </summary>
        protected bool UIEnabled
        {
            get;
            private set;
        }

        /// <summary>
        /// Text of the editor's DisabledStateWarningText custom attribute, or an empty string when
        /// that attribute is absent; InitUI sends it to the UI.
        /// </summary>
        protected virtual string DisabledWarning
        {
            get
            {

                return WizardControlBase.SafeGetAttributeValue(FieldInfo.Editor.CustomAttributes, "DisabledStateWarningText", string.Empty);
            }
        }


        public override void ReInit(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            base.ReInit(allPropertyValues, context);
            // Recomputed after base.ReInit and then applied here, so a changed Enable value
            // reaches the UI without going through InitUI.
            this.RefreshUIEnableStateProperty(allPropertyValues, context);
            this.ApplyUIEnabledState();
        }

        public override void Init(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            // Computed before base.Init, so UIEnabled already matches these property values while
            // base initialization runs.
            this.RefreshUIEnableStateProperty(allPropertyValues, context);
            base.Init(allPropertyValues, context);
            
        }

        /// <summary>
        /// Enabled unless an "Enable" property exists and converts to false. With no Enable key the
        /// result is true, and a value of false or "False" gives false. A string such as "yes"
        /// makes Convert.ToBoolean throw FormatException.
        /// </summary>
        protected virtual bool GetEnabledState(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            return !allPropertyValues.ContainsKey("Enable")
                || Convert.ToBoolean(allPropertyValues["Enable"].Value);
        }

        /// <summary>
        /// Derived overrides call this after their own setup; it sends the warning text first and
        /// then the current UIEnabled value.
        /// </summary>
        protected override void InitUI()
        {
            UI.SetDisabledStateMessage(this.DisabledWarning);
            this.ApplyUIEnabledState();
        }

        private void RefreshUIEnableStateProperty(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            this.UIEnabled = this.GetEnabledState(allPropertyValues, context);
        }


        private void ApplyUIEnabledState()
        {
            UI.SetEnabledState(UIEnabled);
        }
    }
}
