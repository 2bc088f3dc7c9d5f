using System;
using System.Collections.Generic;
using System.Linq;
using EnvDTE;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.ProjectListing;

namespace Telerik.VSX.Helpers
{
    /// <summary>
    /// Tells the user when projects of a solution use an older release of a product than the
    /// newest installed one, and offers the product's upgrade wizard. A project uses the product
    /// when it references the monitored assembly; the release is that reference's version without
    /// the revision, which only tells the build's target framework.
    /// </summary>
    public class UpgradeAvailabilityMonitor
    {
        private const string UpgradeMessageFormat = "Projects of this solution use an older version of {0} than the installed {1}.\n\nDo you want to upgrade them with the Upgrade Wizard?";

        private readonly IList<DistributionToken> availableDistributions;
        private readonly INotificationManager notificationManager;
        private readonly string productName;
        private readonly string referenceToMonitor;

        /// <summary>
        /// The monitor Visual Studio's package makes: its notices are NotificationManager's message
        /// boxes.
        /// </summary>
        public UpgradeAvailabilityMonitor(IList<DistributionToken> availableDistributions, IServiceProvider serviceProvider, string productName, string referenceToMonitor)
            : this(availableDistributions, new NotificationManager(), productName, referenceToMonitor)
        {
        }

        public UpgradeAvailabilityMonitor(IList<DistributionToken> availableDistributions, INotificationManager notificationManager, string productName, string referenceToMonitor)
        {
            this.availableDistributions = availableDistributions;
            this.notificationManager = notificationManager;
            this.productName = productName;
            this.referenceToMonitor = referenceToMonitor;
        }

        /// <summary>
        /// Tells the user once when a project of the solution that supports the upgrade uses an
        /// older release than the newest installed one; true when the user takes up the offer of
        /// the upgrade wizard. With no installed distribution there is nothing to upgrade to.
        /// </summary>
        public bool OfferUpgrade(Solution solution)
        {
            if (this.availableDistributions.Count == 0)
            {
                return false;
            }

            Version newestRelease = this.availableDistributions.Max(distribution => UpdateChecker.GetRelease(distribution.Version));
            List<IProjectWrapUIComponents> projects = new MonitoredProjectSearcher(solution, this.referenceToMonitor).GetProjects();
            if (!projects.Exists(project => this.CheckProjectSupportsUpgrade(project) && this.CheckUsesOlderRelease(project, newestRelease)))
            {
                return false;
            }

            return this.notificationManager.Offer(this.productName, string.Format(UpgradeMessageFormat, this.productName, newestRelease));
        }

        /// <summary>
        /// A project supports the upgrade when it uses the product; products add their own
        /// refusals.
        /// </summary>
        protected virtual bool CheckProjectSupportsUpgrade(IProjectWrapUIComponents project)
        {
            return project.IsTelerikEnabled;
        }

        /// <summary>
        /// A reference whose version can't be read names no release, so it is not older.
        /// </summary>
        private bool CheckUsesOlderRelease(IProjectWrapUIComponents project, Version newestRelease)
        {
            Version version;
            if (!Version.TryParse(project.GetAssemblyReference(this.referenceToMonitor).Version, out version))
            {
                return false;
            }

            return UpdateChecker.GetRelease(version) < newestRelease;
        }

        /// <summary>
        /// The solution's projects, solution folders included, that reference the monitored
        /// assembly, whatever their kind: which of them count is CheckProjectSupportsUpgrade's to
        /// say.
        /// </summary>
        private sealed class MonitoredProjectSearcher : ProjectSearcher
        {
            private readonly string referenceToMonitor;

            public MonitoredProjectSearcher(Solution solution, string referenceToMonitor)
                : base(solution)
            {
                this.referenceToMonitor = referenceToMonitor;
            }

            protected override IProjectWrapUIComponents GetProjectWrap(Project project)
            {
                return new MonitoredProjectWrap(project, this.referenceToMonitor);
            }

            protected override ProjectAssemblyReferenceBase GetMainAssemblyReference(IProjectWrapUIComponents projectWrap)
            {
                return projectWrap.GetAssemblyReference(this.referenceToMonitor);
            }
        }

        private sealed class MonitoredProjectWrap : ProjectWrapUIComponentsBase
        {
            private readonly string referenceToMonitor;

            public MonitoredProjectWrap(Project dteProject, string referenceToMonitor)
                : base(dteProject)
            {
                this.referenceToMonitor = referenceToMonitor;
            }

            public override bool IsSupportedProject
            {
                get { return true; }
            }

            public override string TelerikControlsAssemblyName
            {
                get { return this.referenceToMonitor; }
            }
        }
    }
}
