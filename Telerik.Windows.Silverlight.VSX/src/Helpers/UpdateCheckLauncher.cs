/*
 * Runs the online update check for the Silverlight product: it respects the user's update setting,
 * searches local distributions, takes the first one left by the update filter as the local
 * version, and hands that version to the shared update checker.
 */
namespace Telerik.Windows.Silverlight.VSX.Helpers
{
    using System;
    using Telerik.VSX.DistributionListing.DistributionDiscovery;
    using Telerik.VSX.Helpers;
    using Telerik.Windows.Silverlight.VSX.AssemblyDiscovery;

    internal class UpdateCheckLauncher
    {
        public static void CheckForUpdates(IServiceProvider serviceProvider)
        {
            UserSettings.UserSettings settings = new UserSettings.UserSettings();
            var updateSettings = new OnlineUpdateSettings(settings, @"RCSL");
            // Returns before any search when the settings rule a check out.
            if (!updateSettings.CheckShouldCheckForOnlineUpdates())
            {
                return;
            }

            Version latestVersion;
            var distributionSearcher = new SLDistributionSearcher();
            var distributions = distributionSearcher.GetDistributions();
            var distributionsFilter = new UpdateCheckerAssemblyFilter();
            // Filters the list in place; the code then reads the same list, taking its first
            // remaining entry as the local version.
            distributionsFilter.ApplyTo(distributions);
            if (distributions.Count > 0)
            {
                latestVersion = distributions[0].Version;
            }
            else
            {
                // With nothing left, the check starts from an empty version 0.0.
                latestVersion = new Version();
            }

            UpdateChecker updateChecker = new UpdateChecker(serviceProvider, SLProductInfo.Get(), latestVersion, settings);
            updateChecker.CheckForUpdate();
        }
    }
}
