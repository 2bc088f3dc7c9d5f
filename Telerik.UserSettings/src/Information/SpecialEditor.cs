namespace Telerik.UserSettings.Information {
    /// <summary>
    /// Describes special editors required to edit an user setting.
    /// </summary>
    public enum SpecialEditor {

        /// <summary>
        /// Means that no special editor is required to edit an user setting.
        /// </summary>
        None,

        /// <summary>
        /// Means that a folder selector is required to edit an user setting.
        /// </summary>
        FolderSelector
    }
}
