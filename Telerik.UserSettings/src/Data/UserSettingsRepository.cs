using System;
using System.IO;
using System.Xml.Serialization;
using System.IO.IsolatedStorage;
using Telerik.UserSettings.Data;

namespace Telerik.UserSettings.Data
{
    /// <summary>
    /// Manages the repository of user settings. Takes into account the user settings location.
    /// </summary>
    public class UserSettingsRepository {    
        
        private static readonly string UserSettingsFileRelativePath = "Telerik\\Settings.xml";
        /// <summary>
        /// Resolves to the roaming ApplicationData folder of the current user, e.g.
        /// ...\AppData\Roaming\Telerik\Settings.xml; the path is fixed once per process.
        /// </summary>
        private static readonly string UserSettingsLocalPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), UserSettingsFileRelativePath);
        private string userSettingsFilePath;

        /// <summary>
        /// Private so instances come only from GetInstance, which fixes the file location.
        /// </summary>
        private UserSettingsRepository(String userSettingsFilePath) {
            this.userSettingsFilePath = userSettingsFilePath;
        }       

        /// <summary>
        /// Gets an instance of the <see cref="UserSettingsRepository"/> class based on the user settings location.
        /// </summary>
        /// <returns></returns>
        public static UserSettingsRepository GetInstance() {
            return new UserSettingsRepository(UserSettingsLocalPath);
        }        

        /// <summary>
        /// Loads the user settings from the settings repository.
        /// </summary>
        /// <returns>An instance of the <see cref="UserSettingCollection"/> class to hold the user settings.</returns>
        public UserSettingCollection LoadUserSettings() {
            
            // Empty collection is the fallback when the file is missing or cannot be read as
            // settings.
            UserSettingCollection userSettings = new UserSettingCollection();

            if (File.Exists(userSettingsFilePath)) {
                // Opening the reader is outside the try, so an IO or access error opening the file
                // still propagates; only deserialization errors are swallowed.
                using (StreamReader reader = new StreamReader(userSettingsFilePath)) {
                    try {
                        userSettings = UserSettingsSerializer<UserSettingCollection>.Deserialize(reader);
                    }
                    catch {

                    }
                }
            }            

            return userSettings;
        }

        /// <summary>
        /// Saves the user settings to the settings repository.
        /// </summary>
        /// <param name="userSettings">The user settings to save.</param>
        public void SaveUserSettings(UserSettingCollection userSettings) {
            // StreamWriter overwrites the whole file, in the Telerik folder made on first save.
            Directory.CreateDirectory(Path.GetDirectoryName(userSettingsFilePath));
            using (StreamWriter writer = new StreamWriter(userSettingsFilePath)) {
              UserSettingsSerializer<UserSettingCollection>.Serialize(userSettings, writer);
            }
        }
    }
}
