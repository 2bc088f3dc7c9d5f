/*
 * Holds a project file's name, relative URL and extension, set once by the constructor and exposed
 * read-only.
 */
using Telerik.VSX.Internal.Helpers;

namespace Telerik.Web.UI.VSX.Forms
{
    public class ProjectFile
    {
        private string relativeURL;
        private string name;
        private string extension;

        /// <summary>
        /// The arguments come in the order name, URL, extension; all three are plain strings, so a
        /// swapped pair compiles without error.
        /// </summary>
        public ProjectFile(string name, string relativeURL, string extension)
        {
            this.name = name;
            this.relativeURL = relativeURL;
            this.extension = extension;
        }

        public string RelativeURL { get { return relativeURL; } }
        public string Name { get { return name; } }
        public string Extension { get { return extension; } }
    }
}
