/*
 * Gets the install directories for RadControls for WinForms through the base class, passing the
 * product's registry key name.
 */
using System.Collections.Generic;
using Microsoft.Win32;
using Telerik.VSX;

namespace Telerik.WinControls.VSX.Helpers
{
	class Registry : Telerik.VSX.Helpers.Registry
	{
        private static readonly string winControlsRegKeyName = "RadControlsForWinForms";

        public static List<string> GetInstallDirs()
		{             
			return GetInstallDirsForKey(winControlsRegKeyName);
		}
	}
}
