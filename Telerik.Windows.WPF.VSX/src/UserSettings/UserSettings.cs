/*
 * Stores the WPF user settings under setting names prefixed with WPF. Each property reads through
 * GetValue with a default and writes through SetValue. Two properties carry UserSettingInfo
 * attributes that give the group, subgroup, display text, default and sort order shown to the
 * user.
 */
namespace Telerik.Windows.WPF.VSX.UserSettings {
    using Telerik.VSX.UserSettings;

    internal class UserSettings : GeneralUserSettings {
        private const string GroupName = "General\\WPF";
        private const string LastSelectedMiscAssemblySettingId = "WPFLastSelectedMiscAssembly";
        private const string PerProductUpdateCheckIntervalSettingId = "WPFPerProductUpdateCheckInterval";
        private const string ShouldCheckForOnlineUpdatesSettingId = "WPFShouldCheckForOnlineUpdates";
        private const string ShouldUseInternalBuildsSettingId = "WPFShouldUseInternalBuilds";

        public override string LastSelectedMiscAssembly {
            get {
                // An empty string comes back when no miscellaneous assembly has been stored yet.
                return GetValue(LastSelectedMiscAssemblySettingId, string.Empty);
            }
            set {
                SetValue(LastSelectedMiscAssemblySettingId, value);
            }
        }

        public override int PerProductUpdateCheckInterval {
            get {
                // Falls back to 1 when no interval has been stored.
                return GetValue(PerProductUpdateCheckIntervalSettingId, 1);
            }
            set {
                SetValue(PerProductUpdateCheckIntervalSettingId, value);
            }
        }

        /// <summary>
        /// The attribute default, true, matches the GetValue default below, so the two must be
        /// changed together.
        /// </summary>
        [UserSettingInfo(ShouldCheckForOnlineUpdatesSettingId, "Show me a message when a newer version is available on www.telerik.example", GroupName, true, SortOrder = 0, SubGroupName = "Notifications")]
        public override bool ShouldCheckForOnlineUpdates {
            get {
                return GetValue(ShouldCheckForOnlineUpdatesSettingId, true);
            }
            set {
                SetValue(ShouldCheckForOnlineUpdatesSettingId, value);
            }
        }

        /// <summary>
        /// Here too the attribute default, false, must stay in step with the GetValue default
        /// below.
        /// </summary>
        [UserSettingInfo(ShouldUseInternalBuildsSettingId, "Include Internal builds in Latest Version update and retrieval", GroupName, false, SortOrder = 1, SubGroupName = "Latest version retrieval")]
        public override bool ShouldUseInternalBuilds {
            get {
                return GetValue(ShouldUseInternalBuildsSettingId, false);
            }
            set {
                SetValue(ShouldUseInternalBuildsSettingId, value);
            }
        }
    }
}
