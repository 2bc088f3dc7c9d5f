/*
 * Starts an online update check for the WPF product when the user settings allow one. The locally
 * found version is taken from the first distribution that passes UpdateCheckerAssemblyFilter,
 * using a searcher built for the IDE's DTE version. That version, the product info and the same
 * user settings object are then handed to UpdateChecker.
 */
using System;
using Telerik.VSX;
using Telerik.VSX.Actions;
using Telerik.VSX.ConfigurationRelated;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.Helpers;

namespace Telerik.Windows.WPF.VSX.Helpers
{
	internal class UpdateCheckLauncher
	{
		#region Methods

		///<summary> 
		/// CheckForUpdates checks whether a newer version of the product is available,
		/// if the user settings allow online update checks.
		///</summary>
		public static void CheckForUpdates(IServiceProvider serviceProvider)
		{
			UserSettings.UserSettings userSettings = new UserSettings.UserSettings();
			Telerik.VSX.Helpers.OnlineUpdateSettings onlineUpdateSettings = new Telerik.VSX.Helpers.OnlineUpdateSettings(userSettings, GlobalConstants.RadControlsForWPFProductCode);
			// Returning here skips the DTE lookup and the distribution search entirely.
			if (!onlineUpdateSettings.CheckShouldCheckForOnlineUpdates())
				return;

			var dte = serviceProvider.GetService(typeof(EnvDTE.DTE)) as EnvDTE.DTE;
			var wpfAssemblySearcher = new AssemblyDiscovery.WPFDistributionSearcher(dte.Version);
			var wpfFilteredAssemblyTokens = FilteredDistributionFetcher.GetFilteredDistributions(wpfAssemblySearcher, new UpdateCheckerAssemblyFilter());
			Version assemblyLatestVersion;
			// Index 0 is taken as the latest; the order comes from FilteredDistributionFetcher.
			// With no match, new Version() (0.0) is reported instead.
			if (wpfFilteredAssemblyTokens.Count > 0)
				assemblyLatestVersion = wpfFilteredAssemblyTokens[0].Version;
			else
				assemblyLatestVersion = new Version();

			var updateChecker = new UpdateChecker(serviceProvider, WpfProductInfo.Get(), assemblyLatestVersion, userSettings);
			updateChecker.CheckForUpdate();
		}

		#endregion
	}
}
