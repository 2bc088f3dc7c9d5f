using System.Linq;
using Telerik.UserSettings.Data;

namespace Telerik.VSX.UserSettings
{
    /// <summary>
    /// The settings every product keeps, each product under its own ids, in the user's settings
    /// file (UserSettingsRepository). Each read loads the file again, so it sees what other
    /// instances saved.
    /// </summary>
    public abstract class GeneralUserSettings
    {
        public abstract string LastSelectedMiscAssembly { get; set; }

        public abstract int PerProductUpdateCheckInterval { get; set; }

        public abstract bool ShouldCheckForOnlineUpdates { get; set; }

        public abstract bool ShouldUseInternalBuilds { get; set; }

        /// <summary>
        /// The stored value, or the default when the id is not stored or holds another type.
        /// </summary>
        protected internal T GetValue<T>(string id, T defaultValue)
        {
            UserSetting setting = UserSettingsRepository.GetInstance().LoadUserSettings().UserSettings.FirstOrDefault(s => s.Id == id);
            return setting != null && setting.Value is T ? (T)setting.Value : defaultValue;
        }

        protected internal void SetValue(string id, object value)
        {
            UserSettingsRepository repository = UserSettingsRepository.GetInstance();
            UserSettingCollection settings = repository.LoadUserSettings();
            UserSetting setting = settings.UserSettings.FirstOrDefault(s => s.Id == id);
            if (setting == null)
            {
                setting = new UserSetting { Id = id };
                settings.UserSettings.Add(setting);
            }

            setting.Value = value;
            repository.SaveUserSettings(settings);
        }
    }
}
