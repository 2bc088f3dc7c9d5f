using System.Collections.Generic;
using System.IO;
using EnvDTE;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.WizardFramework;

namespace Telerik.VSX.Controls.Wizard.ProjectManagement
{
    /// <summary>
    /// The project templates of the ORM, which a new-project wizard offers
    /// on pages of its own when they can serve the new project.
    /// </summary>
    public class OpenAccessProjectTemplates
    {
        /// <summary>
        /// No file states where the ORM's installs are registered; they are taken to be in the
        /// layout of the control suites' (Telerik.VSX.Helpers.Registry) under this product key.
        /// </summary>
        private const string ProductKeyName = "OpenAccessORM";
        private const string ShouldShowOpenAccessPagesKey = "ShouldShowOpenAccessPages";
        private const string ProjectTemplatePathKey = "OpenAccessProjectTemplatePath";

        private readonly TargetFramework targetFramework;

        /// <param name="dte">The Visual Studio the project is made in.</param>
        public OpenAccessProjectTemplates(DTE dte, TargetFramework targetFramework)
        {
            this.targetFramework = targetFramework;
        }

        /// <summary>
        /// What the ORM pages start from: ShouldShowOpenAccessPages, "True" when a release of the
        /// ORM is installed and the new project targets .NET 3.5 or later (the ORM builds on LINQ),
        /// else "False" (a string, as the wizards' flags are); when "True", also
        /// OpenAccessProjectTemplatePath, the class library template of the first release registered
        /// (no file states where a release keeps it; taken to be ProjectTemplates\CSharp\ClassLibrary).
        /// </summary>
        public IPropertyDataDictionary GetOAPreWizardData()
        {
            List<string> installDirs = Telerik.VSX.Helpers.Registry.GetInstallDirsForKey(ProductKeyName);
            bool available = this.targetFramework >= TargetFramework.Net35 && this.targetFramework <= TargetFramework.Net45
                && installDirs.Count > 0;

            PropertyDataDictionary data = new PropertyDataDictionary();
            data[ShouldShowOpenAccessPagesKey] = PropertyData.Create(available.ToString());
            if (available)
            {
                data[ProjectTemplatePathKey] = PropertyData.Create(Path.Combine(installDirs[0], "ProjectTemplates", "CSharp", "ClassLibrary", "ClassLibrary.vstemplate"));
            }
            return data;
        }
    }
}
