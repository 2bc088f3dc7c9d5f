using System;

namespace Telerik.UserSettings.Data
{
    /// <summary>
    /// Represents a user setting.
    /// </summary>
    public class UserSetting
    {        
        /// <summary>
        /// Gets or sets the id, used to identify this setting.
        /// </summary>
        /// <value>The id.</value>
        public String Id { get; set; }
        
        /// <summary>
        /// Gets or sets the value of this setting.
        /// </summary>
        /// <value>The value.</value>
        public Object Value { get; set; }
    }
}
