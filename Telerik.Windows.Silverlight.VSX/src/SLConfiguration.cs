/*
 * Configuration that supplies Silverlight user settings through its CreateUserSettings override.
 */
using Telerik.VSX.UserSettings;

namespace Telerik.Windows.Silverlight.VSX
{
	internal class SLConfiguration : Telerik.VSX.ConfigurationBase
	{
		protected override GeneralUserSettings CreateUserSettings()
		{
			return new Telerik.Windows.Silverlight.VSX.UserSettings.UserSettings();
		}
	}
}
