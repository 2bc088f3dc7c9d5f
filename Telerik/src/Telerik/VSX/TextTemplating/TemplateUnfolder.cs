using System.Collections.Generic;
using Telerik.VSX.TextTemplating.Configuration;
using Telerik.WizardFramework;

namespace Telerik.VSX.TextTemplating
{
    /// <summary>
    /// Renders a scenario's template files with the data gathered for them.
    /// </summary>
    public class TemplateUnfolder
    {
        /// <summary>
        /// The selected scenario's folder, which the scenario selector page gives; the templates'
        /// paths are relative to it.
        /// </summary>
        private const string TemplateFolderKey = "TemplateFolder";

        private IList<FileInfo> files;
        private IPropertyDataDictionary unfoldData;

        public TemplateUnfolder(IList<FileInfo> files, IPropertyDataDictionary unfoldData)
        {
            this.files = files;
            this.unfoldData = unfoldData;
        }

        /// <summary>
        /// Each file with its rendered text, in the files' order; a file UnfoldFile gives null
        /// for is left out.
        /// </summary>
        public IList<KeyValuePair<FileInfo, string>> Unfold()
        {
            List<KeyValuePair<FileInfo, string>> result = new List<KeyValuePair<FileInfo, string>>();
            foreach (FileInfo file in this.files)
            {
                string content = this.UnfoldFile(file, this.unfoldData);
                if (content != null)
                {
                    result.Add(new KeyValuePair<FileInfo, string>(file, content));
                }
            }

            return result;
        }

        /// <summary>
        /// Renders the file's template, with include directives looked up in the template folder.
        /// </summary>
        /// <returns>The text of the file, or null for no file.</returns>
        protected virtual string UnfoldFile(FileInfo file, IPropertyDataDictionary filteredFileArguments)
        {
            string templateFolder = (string)filteredFileArguments[TemplateFolderKey].Value;
            return TemplateProcessor.ProcessTemplate(System.IO.Path.Combine(templateFolder, file.TemplatePath), filteredFileArguments, new string[] { templateFolder });
        }
    }
}
