using System;
using System.IO;
using System.Linq;
using System.Xml;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.VSX.Web.Helpers
{
    /// <summary>
    /// A web project's web.config, loaded for reading and changing: the one in the project folder,
    /// whatever the case of its name.
    /// </summary>
    public class TelerikConfiguredWebConfig : XmlDocument
    {
        public const string WebConfigFileName = "web.config";

        private TelerikConfiguredWebConfig(string filePath)
        {
            this.FilePath = filePath;
            this.Load(filePath);
        }

        public string FilePath { get; private set; }

        /// <summary>
        /// The project's web.config, or null when the project has none.
        /// </summary>
        public static TelerikConfiguredWebConfig Retrieve(IProjectWrap project)
        {
            string filePath = Find(project.ProjectFolderPath);
            return filePath == null ? null : new TelerikConfiguredWebConfig(filePath);
        }

        /// <summary>
        /// The path of the web.config in the folder, or null.
        /// </summary>
        public static string Find(string folder)
        {
            if (!Directory.Exists(folder))
            {
                return null;
            }

            return Directory.GetFiles(folder).FirstOrDefault(file => string.Equals(Path.GetFileName(file), WebConfigFileName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Writes the document back to its file.
        /// </summary>
        public void Save()
        {
            this.Save(this.FilePath);
        }
    }
}
