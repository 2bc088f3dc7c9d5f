using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.VSX.TextTemplating.Helpers
{
    /// <summary>
    /// Makes a file's name from its target path: $itemname$ becomes the item's name and $ext$ the
    /// code file extension of the language ("vb" for Visual Basic, else "cs").
    /// </summary>
    public class FileNameBuilder
    {
        private const string ItemNameToken = "$itemname$";
        private const string ExtensionToken = "$ext$";

        private string itemName;
        private ProjectLanguage language;

        public FileNameBuilder(string itemName, ProjectLanguage language)
        {
            this.itemName = itemName;
            this.language = language;
        }

        public string GetFileName(string targetPath)
        {
            string extension = this.language == ProjectLanguage.VisualBasic ? "vb" : "cs";
            return targetPath.Replace(ItemNameToken, this.itemName).Replace(ExtensionToken, extension);
        }
    }
}
