using System;

namespace Telerik.VSX.UserSettings
{
    /// <summary>
    /// Marks a setting the user may change: its id, the text shown for it, its group (e.g.
    /// "General\WPF") and its default value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class UserSettingInfoAttribute : Attribute
    {
        public UserSettingInfoAttribute(string id, string text, string groupName, object defaultValue)
        {
            this.Id = id;
            this.Text = text;
            this.GroupName = groupName;
            this.DefaultValue = defaultValue;
        }

        public string Id { get; private set; }

        public string Text { get; private set; }

        public string GroupName { get; private set; }

        public object DefaultValue { get; private set; }

        public int SortOrder { get; set; }

        public string SubGroupName { get; set; }
    }
}
