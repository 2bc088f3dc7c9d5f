/*
 * A wizard control for the target-framework warning page. It is valid from the moment it is built,
 * needs no model or UI initialisation, and answers exactly one property query. Its fixed answer
 * tells the wizard to upgrade the project's target framework.
 */
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.WizardEngine.Controls;

namespace Telerik.Windows.WPF.VSX.Controls {
    using System;
    using Telerik.VSX.WizardEngine;
    using Telerik.WizardFramework;
    using Telerik.WizardFramework.ScenarioDriven;
    using Telerik.Windows.WPF.VSX.Controls.Models;
    using Telerik.Windows.WPF.VSX.Controls.UI;

    class TargetFrameworkWarning : Telerik.VSX.WizardEngine.Controls.WizardControl<TargetFrameworkWarningModel, TargetFrameworkWarningUI> {

        public TargetFrameworkWarning(FieldInfo fieldInfo)
            : base(fieldInfo) {
            // Marked valid at once, since the page has no input of its own to check.
            SetValidState(true);
        }

        /// <summary>
        /// ShouldUpgradeTargetFramework is always true. Any other property name throws
        /// NotImplementedException, so callers may only ask for this one.
        /// </summary>
        public override object GetPropertyValue(string propertyName) {
            if (propertyName == "ShouldUpgradeTargetFramework") {
                return true;
            }
            throw new NotImplementedException();
        }

        protected override IWizardControlModel CreateModel() {
            return new TargetFrameworkWarningModel();
        }

        protected override IWizardControlUI CreateUI(string typeName) {
            return new TargetFrameworkWarningUI();
        }

        protected override void InitModel(IPropertyDataDictionary allPropertyValues, WizardContext context) {
        }

        protected override void InitUI() {
        }
    }
}
