/*
 * Supplies the WinForms values that the shared reference-update action reads: the reference name
 * prefix, the product public key token and the main assembly's short name.
 */
using Telerik.VSX.Actions;
using Telerik.WinControls.VSX;

namespace Telerik.WinControls.VSX.Actions
{
    /// <summary>
    /// The <see cref="T:Telerik.VSX.Actions.UpdateReferencesAction"/> object for RadControls for WinForms.
    /// </summary>
    /// <api id="WinFormsUpdateReferencesAction1" />
    internal class UpdateReferencesAction : Telerik.VSX.Actions.UpdateReferencesAction
    {
        #region Overrides
        /// <summary>
        /// These are the same constants AdvancedUpdateReferencesAction returns, so the plain and
        /// advanced actions match the same set of references.
        /// </summary>
        protected override string ReferenceNameMask
        {
            get 
            { 
                return ConfigurationConstants.WinFormsReferenceMask;
            }
        }

        protected override string ProductPublicKeyToken
        {
            get 
            {
                return ConfigurationConstants.WinFormsPublicKeyToken;
            }
        }

        protected override string MainAssemblyShortName
        {
            get
            {
                return ConfigurationConstants.WinControlsAssemblyName;
            }
        }
        #endregion
    }
}
