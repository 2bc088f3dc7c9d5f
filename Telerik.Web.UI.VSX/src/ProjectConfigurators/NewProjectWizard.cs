/*
 * Plugs the product's project configurator into the project template wizard, passing on the
 * service provider and target framework that CreateConfigurator receives.
 */
using System;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.ProjectConfiguration;

namespace Telerik.Web.UI.VSX.ProjectConfigurators
{
    /// <summary>
    /// The wizard class of the product's project template.
    /// </summary>
    public sealed class NewProjectWizard : ProjectTemplateWizard
    {
        protected override DiscontinuousProjectConfiguration CreateConfigurator(IServiceProvider serviceProvider, TargetFramework targetFramework)
        {
            return new NewProjectConfigurator(serviceProvider, targetFramework);
        }
    }
}
