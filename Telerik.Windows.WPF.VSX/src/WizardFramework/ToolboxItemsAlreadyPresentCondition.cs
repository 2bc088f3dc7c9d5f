/*
 * Checks for existing toolbox items by asking the Registry helper about WPF items for a given
 * Visual Studio version and full assembly name.
 */
namespace Telerik.Windows.WPF.VSX.WizardFramework {
    using Telerik.Windows.WPF.VSX.Helpers;

    class ToolboxItemsAlreadyPresentCondition : Telerik.VSX.WizardFramework.ToolboxItemsAlreadyPresentCondition {
        protected override bool CheckToolboxItemsAlreadyPresent(string fullAssemblyName, string dteVersion) {
            // Arguments go in the opposite order to this method's own parameters: the version
            // first, then the assembly name.
            return Registry.CheckVisualStudioToolboxItemsWPF(dteVersion, fullAssemblyName);
        }
    }
}
