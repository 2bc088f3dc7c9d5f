using System;
using Telerik.VSX.UserSettings;

namespace Telerik.VSX.Helpers
{
    /// <summary>
    /// Whether and when a product's online update check runs, from the product's user settings:
    /// only when the user allows checks, and then once per PerProductUpdateCheckInterval days since
    /// the last check of the product, which is kept in the same settings under the product code.
    /// </summary>
    public class OnlineUpdateSettings
    {
        private const string LastCheckTimeSettingIdFormat = "{0}LastUpdateCheckTime";

        private readonly GeneralUserSettings settings;
        private readonly string productCode;

        public OnlineUpdateSettings(GeneralUserSettings settings, string productCode)
        {
            this.settings = settings;
            this.productCode = productCode;
        }

        /// <summary>
        /// When the product was last checked; DateTime.MinValue when it never was.
        /// </summary>
        public DateTime LastCheckTime
        {
            get
            {
                return this.settings.GetValue<DateTime>(this.LastCheckTimeSettingId, DateTime.MinValue);
            }
            set
            {
                this.settings.SetValue(this.LastCheckTimeSettingId, value);
            }
        }

        private string LastCheckTimeSettingId
        {
            get { return string.Format(LastCheckTimeSettingIdFormat, this.productCode); }
        }

        public bool CheckShouldCheckForOnlineUpdates()
        {
            if (!this.settings.ShouldCheckForOnlineUpdates)
            {
                return false;
            }

            return DateTime.Now >= this.LastCheckTime.AddDays(this.settings.PerProductUpdateCheckInterval);
        }
    }
}
