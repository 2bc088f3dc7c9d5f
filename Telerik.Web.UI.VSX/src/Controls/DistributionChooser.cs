/*
 * Adapts the shared distribution chooser to the Telerik.Web.UI assembly. It supplies the main
 * assembly file name and a searcher keyed by the Visual Studio version. It picks filters by
 * project kind and target framework, and it answers one extra property request computed from the
 * selected distribution.
 */
namespace Telerik.Web.UI.VSX.Controls
{
    using System.Windows.Forms;
    using EnvDTE;
    using Microsoft.VisualStudio.OLE.Interop;
    using Telerik.VSX.DistributionListing.DistributionDiscovery;
    using Telerik.VSX.Internal.ProjectManagement;
    using Telerik.VSX.WizardEngine.Configuration;
    using Telerik.Web.UI.VSX.AssemblyDiscovery;
    using Telerik.Web.UI.VSX.Helpers;

    internal class DistributionChooser : Telerik.VSX.Controls.DistributionChooser
    {
        public DistributionChooser(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
        }

        public override object GetPropertyValue(string propertyName)
        {
            // Only this property name is computed here, from the model's selected load
            // information; any other name goes to the base chooser.
            if (propertyName == "TelerikWebUIAssemblyName")
            {
                return Helpers.AssemblyNameGetter.GetTelerikWebUIAssemblyName(this.Model.SelectedLoadInformation);
            }

            return base.GetPropertyValue(propertyName);
        }

        protected override CompositeFilter CreateDistributionFilter()
        {
            // With no project in the wizard context, the web application filter is used, the same
            // one chosen for every project kind other than a web site.
            if (WizardContext.Project == null)
            {
                return new WebProjectAssemblyFilterer(this.Model.TargetFramework);
            }

            if (WizardContext.Project.ProjectKind == WebProjectKind.WebSite)
            {
                return new WebSiteAssemblyFilterer(this.Model.TargetFramework);
            }
            else
            {
                return new WebProjectAssemblyFilterer(this.Model.TargetFramework);
            }
        }

        protected override CompositeFilter CreateUpdateCheckerDistributionFilter()
        {
            return new UpdateCheckerAssemblyFilter();
        }

        protected override DistributionSearcher CreateDistributionSearcher()
        {
            return new WebUIDistributionSearcher(WizardContext.DTE.Version);
        }

        protected override string GetMainAssemblyFileName()
        {
            return "Telerik.Web.UI.dll";
        }

        protected override bool CheckIfAssemblyIsSupported(string selectedFile)
        {
            // The helper's result is inverted: when it returns true, the selected file is reported
            // as not supported.
            return !SupportedAssemblyChecker.WarnIfAssemblySupportedAndMatching(selectedFile, this.Model.TargetFramework);   
        }        
    }
}
