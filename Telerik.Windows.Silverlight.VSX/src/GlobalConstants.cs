/*
 * Silverlight-wide constants: the project type and property names, product names and codes, the
 * app-data folder, and the keys under which the upgrade wizard's data carries its page and toolbox
 * flags.
 */
namespace Telerik.Windows.Silverlight.VSX
{
	internal class GlobalConstants : Telerik.VSX.GlobalConstants
	{
		public const string SilverlightProjectTypeGuid = "{A1591282-1198-4647-A2B1-27E5FF5F6F3B}";
		public const string XapOutputsProjectPropertyName = "SilverlightProject.XapOutputs";

		public const string SlVsExtensionsProductName = "Telerik Silverlight VSExtensions";
		public const string SlVsExtensionsProductVersion = "2012.02.615.0";

		public const string RadControlsForSilverlightAppDataDir = "Telerik\\RadControls for Silverlight";

		public const string ProductName = "Telerik Visual Studio Extensions for Silverlight";

		public const string RadControlsForSilverlightProductCode = "RCSL";
		public const string RadControlsForSilverlightProductName = "RadControls for Silverlight";
		/// <summary>
		/// ProjectConfigurationStyles fills these four keys with "True" or "False" strings before
		/// the upgrade wizard starts.
		/// </summary>
		public const string ShouldShowSL4PageKey = "ShouldShowSL4Page";
		public const string ShouldShowSL5PageKey = "ShouldShowSL5Page";
		public const string ShouldUpdateToolBoxWithSL4Key = "ShouldUpdateToolBoxWithSL4";
		public const string ShouldUpdateToolBoxWithSL5Key = "ShouldUpdateToolBoxWithSL5";

	}
}
