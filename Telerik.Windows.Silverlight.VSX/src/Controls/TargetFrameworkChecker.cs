/*
 * Specializes the base target framework check for Silverlight: it searches with
 * SLDistributionSearcher, filters with SLAssemblyWrapFilter so only distinct tokens matching the
 * given framework remain, and builds the warning shown when a newer distribution needs a different
 * target Silverlight version.
 */
namespace Telerik.Windows.Silverlight.VSX.Controls
{
    using Telerik.VSX.DistributionListing.DistributionDiscovery;
    using Telerik.VSX.Internal.ProjectManagement;
    using Telerik.VSX.WizardEngine.Configuration;
    using Telerik.Windows.Silverlight.VSX.AssemblyDiscovery;

    internal class TargetFrameworkChecker : Telerik.VSX.Controls.TargetFrameworkChecker
    {
        /// <summary>
        /// Placeholders: {0} is the product name, {1} the newer version found, {2} the target
        /// framework the projects would need.
        /// </summary>
        private const string Warning = "A newer version of {0} ({1}) was detected on the machine, "
            + "which is not compatible with the listed projects."
            + " If you would like to take advantage of the latest version available, "
            + "please change your projects' Target Silverlight Version to {2}.";

        public TargetFrameworkChecker(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
        }

        protected override string WarningMessage
        {
            get
            {
                // Both values are read from the base class at the moment the message is requested.
                string result = string.Format(Warning, "RadControls for Silverlight", this.NewVersion, this.NewTargetFrameworkAsString);
                return result;
            }
        }

        protected override DistributionSearcher CreateDistributionSearcher()
        {
            DistributionSearcher result = new SLDistributionSearcher();
            return result;
        }

        protected override CompositeFilter CreateDistributionFilter(TargetFramework targetFramework)
        {
            CompositeFilter result = new SLAssemblyWrapFilter(targetFramework);
            return result;
        }
    }
}
