/*
 * Specializes the shared project lister so that solutions are scanned with this assembly's
 * ProjectSearcher.
 */
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.Windows.WPF.VSX.Helpers;

namespace Telerik.Windows.WPF.VSX.Controls
{
    class ProjectLister : Telerik.VSX.Controls.ProjectLister
    {
        public ProjectLister(FieldInfo fieldInfo)
            :base (fieldInfo)
        {
        }

        protected override Telerik.VSX.ProjectListing.ProjectSearcher CreateProjectSearcher(EnvDTE.Solution solution)
        {
            // Through the using directive, the bare name resolves to the Helpers.ProjectSearcher
            // subclass, not the base type in the signature.
            return new ProjectSearcher(solution);
        }
    }
}
