/*
 * Supplies the Silverlight values that the base reference-update action needs: the reference name
 * prefix to match, the public key token and the main assembly short name, all read from
 * ConfigurationConstants.
 */
using Telerik.VSX.Actions;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WizardEngine;

namespace Telerik.Windows.Silverlight.VSX.Actions
{
	internal class AdvancedUpdateReferencesAction : Telerik.VSX.Actions.AdvancedUpdateReferencesAction
	{
		protected override string ReferenceNameMask
		{
			get 
			{
				return ConfigurationConstants.SilverlightReferenceMask;
			}
		}

		protected override string ProductPublicKeyToken
		{
			get
			{
				return ConfigurationConstants.SilverlightPublicKeyToken;
			}
		}

		protected override string MainAssemblyShortName
		{
			get
			{
				return ConfigurationConstants.SilverlightAssemblyName;
			}
		}
	}  
}
