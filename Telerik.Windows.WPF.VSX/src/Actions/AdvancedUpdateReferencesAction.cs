/*
 * Supplies the product-specific values that the base reference-update action needs: a name prefix
 * for matching references, a public key token, and the short name of the main controls assembly.
 */
namespace Telerik.Windows.WPF.VSX.Actions {
    using Telerik.VSX.Actions;

    internal class AdvancedUpdateReferencesAction : global::Telerik.VSX.Actions.AdvancedUpdateReferencesAction {
        protected override string ReferenceNameMask {
            get {
                return "Telerik.Windows";
            }
        }

        protected override string ProductPublicKeyToken {
            get {
                return "5803cfa389c90ce7";
            }
        }

        protected override string MainAssemblyShortName {
            get {
                return "Telerik.Windows.Controls";
            }
        }
    }
}
