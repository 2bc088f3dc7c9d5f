/*
 * Shows a fixed piece of text as a wizard field that collects no data. The constructor marks it
 * valid at once. InitModel reads Text, Width and Height from the editor's custom attributes, and
 * InitUI sizes the UI and sets its text from that model, so InitModel must run before InitUI.
 */
using System;
using Telerik.WizardFramework.ScenarioDriven;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Controls;
using Telerik.VSX.Controls.Models;
using Telerik.VSX.Controls.UI;

namespace Telerik.VSX.Controls
{
    internal class TextLabel : WizardControl<TextLabelModel, TextLabelUI>
    {
        public TextLabel(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
            // Nothing is entered into this control, so its valid state is set once here and never
            // changed.
            this.SetValidState(true);
        }

        #region ScenarioWizardControl Overrides
        public override object GetPropertyValue(string propertyName)
        {
            // Throws for every property name, so the wizard must never ask this control for a
            // value.
            throw new NotSupportedException();
        }
        #endregion ScenarioWizardControl Overrides

        #region base class overrides
        protected override void InitModel(Telerik.WizardFramework.IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            EditorInfo editorInfo = this.FieldInfo.Editor;

            this.Model.Text = WizardControlBase.SafeGetAttributeValue(editorInfo.CustomAttributes, "Text", string.Empty);
            // 520 and 20 are the fallbacks used when the Width or Height attribute is not given.
            this.Model.Width = WizardControlBase.SafeGetAttributeValue(editorInfo.CustomAttributes, "Width", 520);
            this.Model.Height = WizardControlBase.SafeGetAttributeValue(editorInfo.CustomAttributes, "Height", 20);
        }

        protected override void InitUI()
        {
            this.UI.EnsureWidth(this.Model.Width);
            this.UI.EnsureHeight(this.Model.Height);
            this.UI.SetText(this.Model.Text);
        }

        protected override IWizardControlModel CreateModel()
        {
            return new TextLabelModel();
        }

        protected override IWizardControlUI CreateUI(string typeName)
        {
            return new TextLabelUI();
        }
        #endregion base class overrides
    }
}
