/*
 * Unfolds template files for web projects, skipping designer code files when the project is a web
 * site. UnfoldFile builds the designer suffix for the selected language and resolves each file's
 * target name through FileNameBuilder. For web-site projects it returns null for files whose name
 * ends with that suffix. Every other file is passed to the base TemplateUnfolder.
 */
using System;
using System.Collections.Generic;
using Telerik.VSX.TextTemplating;
using Telerik.VSX.TextTemplating.Configuration;
using Telerik.WizardFramework;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.TextTemplating.Helpers;

namespace Telerik.Web.UI.VSX.TemplateProcessing
{
    internal class WebTemplateUnfolder : TemplateUnfolder
    {
        private const string CSharpFileExtension = "cs";
        private const string VisualBasicFileExtension = "vb";
        private const string DesignerExtensionFormatString = ".designer.{0}";

        private ProjectKind projectKind;

        public WebTemplateUnfolder(IList<FileInfo> files, IPropertyDataDictionary unfoldData, ProjectKind projectKind, ProjectLanguage selectedLanguage)
            : base(files, unfoldData)
        {
            this.projectKind = projectKind;
            this.SelectedLanguage = selectedLanguage;
        }

        protected ProjectKind ProjectKind
        {
            get
            {
                return projectKind;
            }
        }

        ProjectLanguage SelectedLanguage
        {
            get;
            set;
        }

        protected override string UnfoldFile(FileInfo file, IPropertyDataDictionary filteredFileArguments)
        {
            // For Visual Basic this gives ".designer.vb"; any other language gives ".designer.cs".
            string designerFileExtension = string.Format(DesignerExtensionFormatString, GetSelectedFileExtension(this.SelectedLanguage));
            FileNameBuilder builder = new FileNameBuilder(string.Empty, this.SelectedLanguage);
            var fileName = builder.GetFileName(file.TargetPath);
            // EndsWith uses the default case-sensitive, culture-sensitive comparison, so a name
            // ending in ".Designer.cs" does not match ".designer.cs".
            if (this.ProjectKind == Helpers.WebProjectKind.WebSite && fileName.EndsWith(designerFileExtension))
            {
                return null;
            }

            return base.UnfoldFile(file, filteredFileArguments);
        }

        private string GetSelectedFileExtension(ProjectLanguage selectedLanguage)
        {
            // Every language other than VisualBasic falls back to the C# extension.
            return (selectedLanguage == ProjectLanguage.VisualBasic) ? VisualBasicFileExtension : CSharpFileExtension;
        }
    }
}
