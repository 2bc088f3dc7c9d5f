using System.Collections.Generic;

namespace Telerik.UserSettings.Data
{
    /// <summary>
    /// Represents the settings provided by the user.
    /// </summary>
    public class UserSettingCollection {        

        /// <summary>
        /// Initializes a new instance of the <see cref="UserSettingCollection"/> class.
        /// </summary>
        public UserSettingCollection() {
            // Starts empty rather than null, so a fresh collection or one deserialized from a file
            // with no entries can be enumerated without a null check.
            this.UserSettings = new List<UserSetting>();
        }

        /// <summary>
        /// Gets or sets the user settings.        
        /// </summary>
        /// <value>The user settings.</value>
        public List<UserSetting> UserSettings { get; set; }
    }
}
