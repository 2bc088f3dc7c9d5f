/*
 * A checkbox field whose visibility comes from the gathered property values. InitModel reads the
 * Visible entry when present, and InitUI applies the stored flag after the base class builds the
 * control.
 */
using Telerik.WizardFramework;
using Telerik.VSX.Controls;
using Telerik.VSX.WizardEngine.Configuration;

namespace Telerik.VSX.WizardEngine.Controls
{
    /// <summary>
    /// Represents a checkbox with a dynamic visibility.
    /// </summary>
    public class DynamicVisibilityCheckBox : CheckBox
    {
        private const string VisiblePropertyKey = "Visible";

        private bool visible = true;

        public DynamicVisibilityCheckBox(FieldInfo fieldInfo) 
            : base(fieldInfo)
        {
        }

        protected override void InitModel(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            base.InitModel(allPropertyValues, context);

            if (allPropertyValues.ContainsKey(VisiblePropertyKey))
            {
                // The entry's value must be a bool, or the cast throws; without the entry the box
                // stays visible.
                this.visible = (bool)allPropertyValues[VisiblePropertyKey].Value;
            }
        }

        protected override void InitUI()
        {
            base.InitUI();

            this.UI.Visible = this.visible;
        }
    }
}
