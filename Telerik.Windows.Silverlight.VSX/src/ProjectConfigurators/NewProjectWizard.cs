using System;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.ProjectConfiguration;

namespace Telerik.Windows.Silverlight.VSX.ProjectConfigurators
{
    /// <summary>
    /// The wizard class of the product's project template, whose target framework version is the
    /// Silverlight version the project is for.
    /// </summary>
    public sealed class NewProjectWizard : ProjectTemplateWizard
    {
        protected override TargetFramework GetTargetFramework(Version version)
        {
            // Silverlight values are 1000 and the version times ten, e.g. 5.0 is Silverlight50.
            return (TargetFramework)(1000 + version.Major * 10 + version.Minor);
        }

        protected override DiscontinuousProjectConfiguration CreateConfigurator(IServiceProvider serviceProvider, TargetFramework targetFramework)
        {
            return new NewProjectConfigurator(serviceProvider, targetFramework);
        }
    }
}
