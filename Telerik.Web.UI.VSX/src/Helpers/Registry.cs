/*
 * Reads the local machine registry to find Telerik.Web.UI install folders and to detect
 * prerequisites. The prerequisites are the uninstall entry under aspNetAjaxExtensionsRegistryKey,
 * the .NET 2.0 policy key and the .NET 3.5 SP value. Each key is opened with single-argument
 * OpenSubKey, which opens it read-only. A missing key is reported as absent or null rather than
 * throwing.
 */
using System;
using System.Collections.Generic;
using Telerik.VSX.Helpers;
using Microsoft.Win32;

namespace Telerik.Web.UI.VSX.Helpers
{
    class Registry : Telerik.VSX.Helpers.Registry
    {
        private static readonly string WebUIRegKeyName = "RadControlsForASPNETAJAX";
        /// <summary>
        /// Uses the const installLocationRegistryKey declared below. A const is fixed at compile
        /// time, so the order is fine, whereas a static readonly field declared later would still
        /// be null here.
        /// </summary>
        private static readonly string aspNetAjaxExtensionsRegistryKey =
	        installLocationRegistryKey +
	        @"{082BDF7B-4810-4599-BF0D-E3AC44EC8524}";
        private const string installLocationRegistryKey =
	        @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";
        private static readonly string installLocationRegistryValue = "InstallLocation";
        private static readonly string productGuidQ12009 = @"{5B8AA098-FD9F-11DD-8B83-01C755D89593}";
        private static readonly string netFramework20RegistryKey =
	        @"SOFTWARE\Microsoft\.NETFramework\policy\v2.0";


        private static readonly string net35KeyName = @"Software\Microsoft\NET Framework Setup\NDP\v3.5";


        public static bool CheckAspNetAjaxExtensions()
        {
	        RegistryKey extensionsKey =
		        Microsoft.Win32.Registry.LocalMachine.OpenSubKey(aspNetAjaxExtensionsRegistryKey);
	        if (extensionsKey == null)
	        {
		        return false;
	        }

	        return true;
        }

        public static string GetNetFramework20Version()
        {
	        RegistryKey netFramework20Key =
		        Microsoft.Win32.Registry.LocalMachine.OpenSubKey(netFramework20RegistryKey);
	        if (netFramework20Key != null && netFramework20Key.ValueCount > 0)
	        {
		        // Returns the first value name under the policy key, or null when the key is
		        // missing or holds no values.
		        return netFramework20Key.GetValueNames()[0];
	        }

	        return null;
        }

        public static List<string> GetInstallDirs()
        {
            // The list from the shared helper is extended in place with the install location for
            // productGuidQ12009, when that entry has one.
            List<string> installDirs = Telerik.VSX.Helpers.Registry.GetInstallDirsForKey(WebUIRegKeyName);
            string telerikAspNetCustom2009Q1 = GetInstallLocation(productGuidQ12009);
            if (!string.IsNullOrEmpty(telerikAspNetCustom2009Q1))
            {
                installDirs.Add(telerikAspNetCustom2009Q1);
            }

            return installDirs;
        }

        public static bool CheckNet35SP1Present()
        {
	        RegistryKey net35key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(net35KeyName);
	        if (net35key == null)
	        {
		        return false;
	        }

	        object sp1Installed = net35key.GetValue("SP");
	        if (sp1Installed == null)
	        {
		        return false;
	        }

	        // SP is cast to int, so it must be stored as an integer value. A value of 0 returns
	        // false, and 1 or more returns true.
	        return (int)sp1Installed > 0;
        }

        static string GetInstallLocation(string guid)
        {
	        if (string.IsNullOrEmpty(guid))
	        {
		        throw new NullReferenceException();
	        }

	        RegistryKey installLocationKey =
		        Microsoft.Win32.Registry.LocalMachine.OpenSubKey(installLocationRegistryKey + guid);
	        if (installLocationKey == null)
	        {
		        return null;
	        }

	        // Returns the InstallLocation value under the product's uninstall key. Null comes back
	        // when the key is missing or the value is absent or not a string.
	        object installLocationValue = installLocationKey.GetValue(installLocationRegistryValue);
	        if (installLocationValue != null && installLocationValue is string)
	        {
		        return (string)installLocationValue;
	        }

	        return null;
        }
    }
}
