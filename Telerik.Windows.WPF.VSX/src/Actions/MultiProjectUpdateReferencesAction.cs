/*
 * Runs the WPF reference-update action over several projects through the generic base.
 */
namespace Telerik.Windows.WPF.VSX.Actions {
    using Telerik.VSX.Actions;

    internal class MultiProjectUpdateReferencesAction : MultiProjectActionBase<AdvancedUpdateReferencesAction> {
    }
}
