/*
 * Supplies the three WinForms values that the shared advanced reference-update action reads: the
 * name prefix that references must match, the public key token they must carry, and the short name
 * of the main assembly.
 */
using Telerik.VSX.Actions;
using Telerik.WinControls.VSX;

namespace Telerik.WinControls.VSX.Actions
{
    /// <summary>
    /// The <see cref="T:Telerik.VSX.Actions.AdvancedUpdateReferencesAction"/> object for RadControls for WinForms.
    /// </summary>
    /// <api id="WinFormsAdvancedUpdateReferencesAction1" />
    internal class AdvancedUpdateReferencesAction : Telerik.VSX.Actions.AdvancedUpdateReferencesAction
    {
        #region Overrides
        /// <summary>
        /// All three values come from ConfigurationConstants, and UpdateReferencesAction uses the
        /// same constants, so changing one constant changes both actions together.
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
