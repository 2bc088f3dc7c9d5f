/*
 * Supplies the shared reference-update action with WPF values: the "Telerik.Windows" reference
 * prefix, the product public key token and the main assembly short name.
 */
namespace Telerik.Windows.WPF.VSX.Actions
{
	internal class UpdateReferencesAction : Telerik.VSX.Actions.UpdateReferencesAction
	{
		#region Constants

		protected override string ReferenceNameMask
		{
			get
			{
				return "Telerik.Windows";
			}
		}

		protected override string ProductPublicKeyToken
		{
			get
			{
				return "5803cfa389c90ce7";
			}
		}

		protected override string MainAssemblyShortName
		{
			get
			{
				return "Telerik.Windows.Controls";
			}
		}

		#endregion
	}
}
