/*
 * Supplies the Silverlight values the inherited reference update action works from: references are
 * matched against the "Telerik.Windows" name mask and the product public key token, and
 * "Telerik.Windows.Controls" is the main assembly.
 */
namespace Telerik.Windows.Silverlight.VSX.Actions
{
    using Telerik.VSX.Actions;

    internal class UpdateReferencesAction : Telerik.VSX.Actions.UpdateReferencesAction
    {
        protected override string ReferenceNameMask
        {
            get
            {
                return @"Telerik.Windows";
            }
        }

        protected override string ProductPublicKeyToken
        {
            get
            {
                return @"5803cfa389c90ce7";
            }
        }

        protected override string MainAssemblyShortName
        {
            get
            {
                return "Telerik.Windows.Controls";
            }
        }
    }
}
