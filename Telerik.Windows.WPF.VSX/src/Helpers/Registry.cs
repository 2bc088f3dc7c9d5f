/*
 * Adds WPF checks to the shared registry helper. Toolbox registration is looked up in both the
 * current-user and the local-machine hives, and install directories are read for the
 * RadControlsForWPF key.
 */
using System.Collections.Generic;
using Microsoft.Win32;
using Telerik.VSX.Helpers;

namespace Telerik.Windows.WPF.VSX.Helpers
{
	internal class Registry : Telerik.VSX.Helpers.Registry
	{
		/// <summary>
		/// WpfToolboxItemsSeeker also uses this name as its UI-specific value name.
		/// </summary>
		public readonly static string WPFControlsRegistryValueName = "WPFControls";
		private readonly static string wpfRegKeyName = "RadControlsForWPF";

		public static bool CheckVisualStudioToolboxItemsWPF(string version, string fullAssemblyName)
		{
			RegistryKey currentUserRegKey = CheckVisualStudioToolboxItems(version, fullAssemblyName, Microsoft.Win32.Registry.CurrentUser);
			RegistryKey localMachineRegKey = CheckVisualStudioToolboxItems(version, fullAssemblyName, Microsoft.Win32.Registry.LocalMachine);

			// True when either hive returns a key that carries a WPFControls value; both lookups
			// run even when the first alone would be enough.
			return CheckIsKeyValid(currentUserRegKey) || CheckIsKeyValid(localMachineRegKey);
		}

		public static List<string> GetInstallDirs()
		{
			return GetInstallDirsForKey(wpfRegKeyName);
		}

		private static bool CheckIsKeyValid(RegistryKey registryKey)
		{
			return registryKey != null && registryKey.GetValue(WPFControlsRegistryValueName) != null;
		}
	}
}
