using System;

namespace Telerik.UserSettings.Information
{
    /// <summary>
    /// A user setting.
    /// </summary>
    public class UserSettingInfo : IComparable<UserSettingInfo>
    {        
        /// <summary>
        /// Gets or sets the id used to identify this setting.
        /// </summary>
        /// <value>The id.</value>
        public String Id { get; set; }

        /// <summary>
        /// Gets or sets the name used when displaying this setting to the user.
        /// </summary>
        /// <value>The name.</value>
        public String Name { get; set; }
        
        /// <summary>
        /// Gets or sets the sort order when displaying the settings to the user.
        /// </summary>
        /// <value>The sort order.</value>
        public Int32 SortOrder { get; set; }

        /// <summary>
        /// Gets or sets the help information displayed to the user.
        /// </summary>
        /// <value>The help information.</value>
        public String HelpInformation { get; set; }

        /// <summary>
        /// Gets or sets the sub group to display this settings.
        /// </summary>
        /// <value>The sub group.</value>
        public String SubGroup { get; set; }
        
        /// <summary>
        /// Gets or sets the default value of this setting.
        /// </summary>
        /// <value>The default value.</value>
        public Object DefaultValue { get; set; }

        /// <summary>
        /// Gets or sets the editor required to edit this settings.
        /// </summary>
        /// <value>The editor.</value>
        public SpecialEditor SpecialEditor { get; set; }
                
        /// <summary>
        /// Sorts descending by SortOrder: a higher SortOrder compares as smaller and comes first,
        /// e.g. orders 5 and 2 sort as 5, 2. Equal orders give 0, so List.Sort may leave them in
        /// any order. A null other throws.
        /// </summary>
        public Int32 CompareTo(UserSettingInfo other) {
            if (other.SortOrder == this.SortOrder) {
                return 0;
            }
            else if (other.SortOrder > this.SortOrder) {
                return 1;
            }
            else {
                return -1;
            }
        }
    }
}
