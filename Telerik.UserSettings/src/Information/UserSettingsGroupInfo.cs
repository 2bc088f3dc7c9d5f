using System;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Xml.Serialization;

namespace Telerik.UserSettings.Information
{  
    /// <summary>
    /// Describes a user settings group.
    /// </summary>
    public class UserSettingsGroupInfo
    {              
        /// <summary>
        /// Initializes a new instance of the <see cref="UserSettingsGroupInfo"/> class.
        /// </summary>
        public UserSettingsGroupInfo() {
            // Non-null by default, so a group read from XML without a UserSettings element still
            // has an empty list.
            this.UserSettings = new List<UserSettingInfo>();
        }

        /// <summary>
        /// Gets or sets the name of this group.
        /// </summary>
        /// <value>The name.</value>
        [XmlAttribute]
        public String Name { get; set; }
        
        /// <summary>
        /// Gets or sets the user settings of this group.
        /// </summary>
        /// <value>The user settings.</value>
        public List<UserSettingInfo> UserSettings { get; set; }
    }
}
