/*
 * Runs an online update check for WinForms when the user settings allow it. The installed version
 * handed to the checker is taken from the first local distribution that survives
 * UpdateCheckerAssemblyFilter.
 */
using System;
using Telerik.VSX.Helpers;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.WinControls.VSX.AssemblyDiscovery;
using Telerik.WinControls.VSX.UserSettings;

namespace Telerik.WinControls.VSX.Helpers
{
	internal class UpdateCheckLauncher
	{
		#region Public Methods

        public static void CheckForUpdates(IServiceProvider serviceProvider)
		{
            UserSettings.UserSettings settings = new UserSettings.UserSettings();
            OnlineUpdateSettings cms = new OnlineUpdateSettings(settings, GlobalConstants.RadControlsForWinFormsProductCode);
			// Returns before any DTE lookup or disk search when the settings say not to check.
			if (!cms.CheckShouldCheckForOnlineUpdates())
			{
				return;
			}

            EnvDTE.DTE dte = serviceProvider.GetService(typeof(EnvDTE.DTE)) as EnvDTE.DTE;
            // Stays 0.0 when no distribution survives the filter, and that 0.0 is then passed to
            // the checker as the local version.
            Version localVersion = new Version();
            WFDistributionSearcher searcher = new WFDistributionSearcher(dte.Version);
            System.Collections.Generic.IList<DistributionToken> distributions = searcher.GetDistributions();

            UpdateCheckerAssemblyFilter filter = new UpdateCheckerAssemblyFilter();
            filter.ApplyTo(distributions);
            if (distributions.Count > 0)
            {
                // Only the first remaining entry is used, so its position after the searcher and
                // filter determines the reported version.
                localVersion = distributions[0].Version;
            }

            // The same settings object that allowed the check is given to the checker.
            Telerik.VSX.Helpers.UpdateChecker updateChecker = new Telerik.VSX.Helpers.UpdateChecker(serviceProvider, WFProductInfo.Get(), localVersion, settings);
            updateChecker.CheckForUpdate();
		}

		#endregion
	}
}
