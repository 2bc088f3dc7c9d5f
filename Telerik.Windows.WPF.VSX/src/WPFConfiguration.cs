/*
 * A WPF configuration whose only change to the base is creating the WPF-specific user settings.
 */
namespace Telerik.Windows.WPF.VSX {
    using Telerik.VSX;
    using Telerik.VSX.UserSettings;
    using Telerik.Windows.WPF.VSX.UserSettings;
    class WPFConfiguration : ConfigurationBase {
        protected override GeneralUserSettings CreateUserSettings() {
            // Written as UserSettings.UserSettings because the imported namespace and the class
            // share the same name.
            return new UserSettings.UserSettings();
        }
    }
}
