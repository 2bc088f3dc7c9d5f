using System.Collections.Generic;

namespace Telerik.UserSettings.Information {    
    /// <summary>
    /// Describes the user settings available.
    /// </summary>
    public class UserSettingsInfo {                
        /// <summary>
        /// Initializes a new instance of the <see cref="UserSettingsInfo"/> class.
        /// </summary>
        public UserSettingsInfo() {
            // Non-null by default, so callers can add groups or enumerate straight after
            // construction or deserialization.
            UserSettingsGroups = new List<UserSettingsGroupInfo>();
        }

        /// <summary>
        /// Gets or sets the settings describing the user settings available.
        /// </summary>
        /// <value>The user settings informations.</value>
        public List<UserSettingsGroupInfo> UserSettingsGroups { get; set; }
    }
}
