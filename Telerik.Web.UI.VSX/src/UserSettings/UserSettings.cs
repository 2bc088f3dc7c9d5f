/*
 * Stores this product's user preferences as typed values keyed by string ids under the
 * General\AJAX group, with each property reading through GetValue with a fallback default and
 * writing through SetValue. Properties carrying UserSettingInfo repeat that default in the
 * attribute and add a description, sort order and sub-group; the two without it carry no such
 * metadata here.
 */
using System;
using Telerik.VSX.UserSettings;
using Telerik.VSX;

namespace Telerik.Web.UI.VSX.UserSettings
{
    internal class UserSettings : GeneralUserSettings
    {
		private const string GroupName = "General\\AJAX";

		/// <summary>
		/// These ids are the storage keys; changing one makes reads look up a different key, so
		/// values saved under the old id would no longer be found.
		/// </summary>
		private const string ShowVs2008NoServicePackWarningSettingId = "ShowVs2008NoServicePackWarning";
		private const string LastSelectedMiscAssemblySettingId = "AJAXLastSelectedMiscAssembly";
		private const string PerProductUpdateCheckIntervalSettingId = "AJAXPerProductUpdateCheckInterval";
		private const string ShouldCheckForOnlineUpdatesSettingId = "AJAXShouldCheckForOnlineUpdates";
		private const string ShouldUseInternalBuildsSettingId = "AJAXShouldUseInternalBuilds";

		[UserSettingInfo(ShowVs2008NoServicePackWarningSettingId,
			"Display warnings when possible design-time break detected", GroupName, true, SortOrder = 10, SubGroupName = "Project Health")]
		public virtual bool ShowVs2008NoServicePackWarning
		{
			get
			{
				return base.GetValue<bool>(ShowVs2008NoServicePackWarningSettingId, true);
			}
			set
			{
				base.SetValue(ShowVs2008NoServicePackWarningSettingId, value);
			}
		}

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
				// Falls back to 1 when nothing has been stored.
				return base.GetValue<int>(PerProductUpdateCheckIntervalSettingId, 1);
			}
			set
			{
				base.SetValue(PerProductUpdateCheckIntervalSettingId, value);
			}
		}

		[UserSettingInfo(ShouldCheckForOnlineUpdatesSettingId,
			"Show me a message when a newer version is available on www.vendor.example", GroupName, true, SortOrder = 0, SubGroupName = "Notifications")]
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

		[Telerik.VSX.UserSettings.UserSettingInfo(ShouldUseInternalBuildsSettingId, "Include Internal builds in Latest Version update and retrieval", 
			GroupName, false, SortOrder = 1, SubGroupName = "Latest version retrieval")]
		public override bool ShouldUseInternalBuilds
		{
			get
			{
				// Unlike the other boolean settings this defaults to false, matching the false in
				// its attribute.
				return base.GetValue<bool>(ShouldUseInternalBuildsSettingId, false);
			}
			set
			{
				base.SetValue(ShouldUseInternalBuildsSettingId, value);
			}
		}
    }
}
