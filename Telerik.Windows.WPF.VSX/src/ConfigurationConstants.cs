/*
 * Adds WPF names to the shared configuration constants: the main assembly name and file name, the
 * reference prefix, the public key token and a property key.
 */
namespace Telerik.Windows.WPF.VSX
{
	internal class ConfigurationConstants : Telerik.VSX.ConfigurationConstants
	{
		#region WPF constants

		public const string WpfAssemblyName = "Telerik.Windows.Controls";
		public const string WpfAssemblyFileName = "Telerik.Windows.Controls.dll";
		public const string WPFReferenceMask = "Telerik.Windows";
		public const string WPFPublicKeyToken = "5803cfa389c90ce7";
		/// <summary>
		/// Pre-wizard data key written by ProjectConfigurationStyles; TargetFrameworkCondition
		/// reads the same "TargetFramework" text.
		/// </summary>
		public const string TargetFramework = "TargetFramework";

		#endregion
	}
}
