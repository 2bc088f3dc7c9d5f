/*
 * Adds WPF product constants to the shared global ones: display name and version string,
 * application type GUID, app-data folder, and product code and name.
 */
namespace Telerik.Windows.WPF.VSX
{
	internal class GlobalConstants : Telerik.VSX.GlobalConstants
	{
		#region Constants

		public const string WpfVsExtensionsProductName = "Telerik WPF VSExtensions";
		public const string WpfVsExtensionsProductVersion = "2012.02.615.0";
		public const string WpfApplicationTypeGuid = "{60DC8134-EBA5-43B8-BCC9-BB4BC16C2548}";
		public const string RadControlsForWPFAppDataDir = "Telerik\\RadControls for WPF";
		/// <summary>
		/// UpdateCheckLauncher passes this code to the online update settings.
		/// </summary>
		public const string RadControlsForWPFProductCode = "RCWPF";
		public const string RadControlsForWPFProductName = "RadControls for WPF";

		#endregion
	}
}
