/*
 * Stores the Silverlight product's user settings under SL-prefixed ids through the general
 * settings base, each with its own fallback when nothing is stored. Two of them carry
 * UserSettingInfo attributes that place them in the General\Silverlight group with a label, a
 * default and a sort order.
 */
namespace Telerik.Windows.Silverlight.VSX.UserSettings
{
    using System;
    using Telerik.VSX.UserSettings;

    /// <summary>
    /// Adds product-specific user settings
    /// </summary>
    internal class UserSettings : GeneralUserSettings
    {
        private const string GroupName = @"General\Silverlight";
        private const string LastSelectedMiscAssemblySettingId = "SLLastSelectedMiscAssembly";
        private const string PerProductUpdateCheckIntervalSettingId = "SLPerProductUpdateCheckInterval";
        private const string ShouldCheckForOnlineUpdatesSettingId = "SLShouldCheckForOnlineUpdates";
        private const string ShouldUseInternalBuildsSettingId = "SLShouldUseInternalBuilds";

        public override string LastSelectedMiscAssembly
        {
            get
            {
                return base.GetValue<string>(LastSelectedMiscAssemblySettingId, string.Empty);
            }
            
            set
            {
                base.SetValue(LastSelectedMiscAssemblySettingId, value);
            }
        }

        public override int PerProductUpdateCheckInterval
        {
            get
            {
                // Falls back to 1 when the setting has not been stored.
                return base.GetValue<int>(PerProductUpdateCheckIntervalSettingId, 1);
            }

            set
            {
                base.SetValue(PerProductUpdateCheckIntervalSettingId, value);
            }
        }

        /// <summary>
        /// Shown first (SortOrder 0) in the Notifications subgroup; the attribute's default of true
        /// matches the getter's fallback.
        /// </summary>
        [UserSettingInfo(ShouldCheckForOnlineUpdatesSettingId, "Show me a message when a newer version is available on www.telerik.com", GroupName, true, SortOrder = 0, SubGroupName = "Notifications")]
        public override bool ShouldCheckForOnlineUpdates
        {
            get
            {
                return base.GetValue<bool>(ShouldCheckForOnlineUpdatesSettingId, true);
            }

            set
            {
                base.SetValue(ShouldCheckForOnlineUpdatesSettingId, value);
            }
        }

        /// <summary>
        /// Second in sort order and in its own subgroup; off by default both in the attribute and
        /// in the getter below.
        /// </summary>
        [UserSettingInfo(ShouldUseInternalBuildsSettingId, "Include Internal builds in Latest Version update and retrieval", GroupName, false, SortOrder = 1, SubGroupName = "Latest version retrieval")]
        public override bool ShouldUseInternalBuilds
        {
            get
            {
                return base.GetValue<bool>(ShouldUseInternalBuildsSettingId, false);
            }

            set
            {
                base.SetValue(ShouldUseInternalBuildsSettingId, value);
            }
        }
    }
}
