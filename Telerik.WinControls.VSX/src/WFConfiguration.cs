using Telerik.VSX.UserSettings;
using Telerik.WinControls.VSX.UserSettings;

namespace Telerik.WinControls.VSX
{
    /// <summary>
    /// The <see cref="T:Telerik.VSX.ConfigurationBase"/> object for RadControls for WinForms
    /// </summary>
    /// <api id="WinFormsConfiguration1" />
    internal class WFConfiguration : Telerik.VSX.ConfigurationBase
    {
        /// <summary>
        /// Supplies the WinForms user settings, so the base configuration reads and writes WinForms
        /// keys.
        /// </summary>
        protected override GeneralUserSettings CreateUserSettings()
        {
            return new UserSettings.UserSettings();
        }
    }
}
