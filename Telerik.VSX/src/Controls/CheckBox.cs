using System;
using System.Collections.Generic;
using System.Xml;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.Controls.Models;
using Telerik.VSX.Controls.UI;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.Internal.Helpers;

namespace Telerik.VSX.Controls
{
    /// <summary>
    /// Represents a wizard control that shows a labeled check box.
    /// </summary>
    public class CheckBox : EnableStateWizardControl<CheckBoxModel, CheckBoxUI>
    {
        /// <summary>
        /// "Value" is the editor attribute that holds the default, the key in the property data,
        /// and the name answered by GetPropertyValue.
        /// </summary>
        private const string CheckedPropertyName = "Value";
        private const string LabelPropertyName = "Title";
        private const string TextPositionPropertyName = "TextPosition";
        private bool subscribed;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="fieldInfo">Scenario fieldinfo.</param>
        public CheckBox(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
            // A check box has no invalid state, so it counts as valid from construction.
            this.IsValid = true;                        
        } 

        /// <summary>
        /// Gets a specific property value from the model.
        /// </summary>
        /// <param name="propertyName">Property name.</param>
        /// <returns>Property value.</returns>
        public override object GetPropertyValue(string propertyName)
        {
            if (propertyName == CheckedPropertyName)
            {
                return this.Model.Checked;
            }

            // Only the checked state is published. Any other name returns null.
            return null;
        }

        /// <summary>
        /// Initializes the model with the provided settings.
        /// </summary>
        /// <param name="allPropertyValues">The data for all already created properties.</param>
        /// <param name="context">Wizard context.</param>
        protected override void InitModel(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            EditorInfo editor = this.FieldInfo.Editor;

            // The default comes from the editor XML attribute. If the attribute is missing, the
            // box starts unchecked.
            this.Model.Checked = SafeGetAttributeValue(editor.CustomAttributes, CheckedPropertyName, false);
            PropertyData property;

            // A value already gathered for "Value" overrides the XML default, so revisiting the
            // page keeps the user's choice. It must be a bool or the cast throws.
            if (allPropertyValues.TryGetValue(CheckedPropertyName, out property) && property != null)
            {
                this.Model.Checked = (bool)property.Value;
            }

            string labelText = SafeGetAttributeValue(editor.CustomAttributes, LabelPropertyName, string.Empty);
            this.Model.Label = TextFormatter.FormatControlLabelText(labelText);

            // The name is matched case-insensitively. An unknown name makes Enum.Parse throw, and
            // a missing attribute gives Right.
            this.Model.TextPosition = this.SafeGetAttributeValue(editor.CustomAttributes, TextPositionPropertyName, TextPosition.Right);
        }

        /// <summary>
        /// Initializes the UI
        /// </summary>
        protected override void InitUI()
        {
            this.UI.SetLabel(this.Model.Label);
            this.UI.SetCheckedState(this.Model.Checked);
            this.UI.EnsureTextPosition(this.Model.TextPosition);
            base.InitUI();
        }

        protected override void PostInit()
        {
            base.PostInit();

            // PostInit can run again for the same control. Without the flag, two label handlers
            // would toggle twice per click, leaving the box unchanged.
            if (this.subscribed)
            {
                return;
            }

            this.UI.CheckedChanged += new EventHandler(this.UICheckedChanged);
            this.UI.LabelClicked += this.UILabelClicked;

            this.subscribed = true;
        }

        /// <summary>
        /// Creates an instance of the model object for this <see cref="IWizardControl"/>.
        /// </summary>
        /// <returns>An instance of the model object for this control.</returns>
        protected override IWizardControlModel CreateModel()
        {
            return new CheckBoxModel();
        }

        /// <summary>
        /// Creates an instance of the UI object for this <see cref="ScenarioWizardControl"/>.
        /// </summary>
        /// <param name="typeName">The name of the type as supplied to the <see cref="ControlRegistry"/>.</param>
        /// <returns>The UI object.</returns>
        protected override IWizardControlUI CreateUI(string typeName)
        {
            return new CheckBoxUI();
        }

        private void UILabelClicked(object sender, EventArgs e)
        {
            // Clicking the label toggles the box the same way clicking the box itself does.
            this.UI.SetCheckedState(!this.UI.Checked);
        }

        private void UICheckedChanged(object sender, EventArgs e)
        {
            // The model mirrors the UI on every change, so GetPropertyValue reports the current
            // state.
            this.Model.Checked = this.UI.Checked;
        }

        /// <summary>
        /// TextPosition overload. The first attribute whose name matches exactly, using a
        /// case-sensitive comparison, wins.
        /// </summary>
        private TextPosition SafeGetAttributeValue(IList<XmlAttribute> attributes, string attributeName, TextPosition defaultValue)
        {
            foreach (XmlAttribute attr in attributes)
            {
                if (attr.Name == attributeName)
                {
                    return (TextPosition)Enum.Parse(typeof(TextPosition), attr.Value, true);
                }
            }

            return defaultValue;
        }
    }
}
