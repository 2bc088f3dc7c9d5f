/*
 * Stores the WinForms user settings on top of GeneralUserSettings. Each property reads and writes
 * one value through GetValue and SetValue under its own setting id, and the getters supply a
 * default when nothing is stored. Two properties carry UserSettingInfo, which gives them a label,
 * the General\WinForms group, a sub-group, a sort order and a default that matches their getter's
 * default.
 */
using Telerik.VSX.UserSettings;

namespace Telerik.WinControls.VSX.UserSettings
{
    /// <summary>
    /// The <see cref="T:Telerik.VSX.UserSettings.GeneralUserSettings"/> object for RadControls for WinForms
    /// </summary>
    /// <api id="UserSettings1" />
    internal class UserSettings : GeneralUserSettings
    {
        #region Fields

        /// <summary>
        /// The escaped backslash produces General\WinForms, the group used by both attributed
        /// settings.
        /// </summary>
        private const string GroupName = "General\\WinForms";
        /// <summary>
        /// These ids are the storage keys. Renaming one makes its property return the default
        /// instead of the value saved earlier.
        /// </summary>
        private const string LastSelectedMiscAssemblySettingId = "WinControlsLastSelectedMiscAssembly";
        private const string PerProductUpdateCheckIntervalSettingId = "WinControlsPerProductUpdateCheckInterval";
        private const string ShouldCheckForOnlineUpdatesSettingId = "WinControlsShouldCheckForOnlineUpdates";
        private const string ShouldUseInternalBuildsSettingId = "WinControlsShouldUseInternalBuilds";

        #endregion

        #region Public Properties

        /// <summary>
        /// The path to the last misc assembly the user has selected
        /// </summary>
        /// <api id="UserSettingsLastSelectedMiscAssembly1" />
        public override string LastSelectedMiscAssembly
        {
            get
            {
                // Returns an empty string when no path has been saved yet.
                return GetValue<string>(LastSelectedMiscAssemblySettingId, string.Empty);
            }
            set
            {
                SetValue(LastSelectedMiscAssemblySettingId, value);
            }
        }

        /// <summary>
        /// The per-product Update Check interval
        /// </summary>
        /// <api id="UserSettingsPerProductUpdateCheckInterval1" />
        public override int PerProductUpdateCheckInterval
        {
            get
            {
                // Returns 1 when nothing is stored. The unit is up to whoever reads the interval.
                return GetValue<int>(PerProductUpdateCheckIntervalSettingId, 1);
            }
            set
            {
                SetValue(PerProductUpdateCheckIntervalSettingId, value);
            }
        }

        /// <summary>
        /// The value treated by the Update Checker
        /// </summary>
        /// <api id="UserSettingsShouldCheckForOnlineUpdates1" />
        [UserSettingInfo(ShouldCheckForOnlineUpdatesSettingId, "Show me a message when a newer version is available on www.telerik.com", GroupName, true, SortOrder = 0, SubGroupName = "Notifications")]
        public override bool ShouldCheckForOnlineUpdates
        {
            get
            {
                // Defaults to true, matching the default given in the attribute, so checks run
                // until the user turns them off.
                return GetValue<bool>(ShouldCheckForOnlineUpdatesSettingId, true);
            }
            set
            {
                SetValue(ShouldCheckForOnlineUpdatesSettingId, value);
            }
        }

        /// <summary>
        /// The value treated by the Upgrade Wizard
        /// </summary>
        /// <api id="UserSettingsShouldUseInternalBuilds1" />
        [UserSettingInfo(ShouldUseInternalBuildsSettingId, "Include Internal builds in Latest Version update and retrieval", GroupName, false, SortOrder = 1, SubGroupName = "Latest version retrieval")]
        public override bool ShouldUseInternalBuilds
        {
            get
            {
                // Defaults to false, matching the attribute, so internal builds are left out
                // unless the user opts in.
                return GetValue<bool>(ShouldUseInternalBuildsSettingId, false);
            }
            set
            {
                SetValue(ShouldUseInternalBuildsSettingId, value);
            }
        }
        #endregion
    }
}
