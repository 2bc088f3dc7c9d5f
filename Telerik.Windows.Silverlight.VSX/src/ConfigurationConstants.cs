/*
 * Silverlight names shared by the discovery, reference and project code: the registry value name,
 * the main assembly's file and short names, the reference prefix and the public key token.
 */
namespace Telerik.Windows.Silverlight.VSX
{
	internal class ConfigurationConstants : Telerik.VSX.ConfigurationConstants
	{
		public const string SelectedAssemblyRegistryValueName = "SilverlightSelectedAssembly";

		//Distribution Detection
		public const string SilverlightFileName = "Telerik.Windows.Controls.dll";
		public const string SilverlightAssemblyName = "Telerik.Windows.Controls";
		public const string SilverlightReferenceMask = "Telerik.Windows";
		public const string SilverlightPublicKeyToken = "5803cfa389c90ce7";
	}
}
