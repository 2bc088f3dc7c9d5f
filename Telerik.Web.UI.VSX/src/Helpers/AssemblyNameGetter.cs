using System;
using Telerik.VSX.Internal;

namespace Telerik.Web.UI.VSX.Helpers
{
	/// <summary>
	/// Helper class that parses Assembly names
	/// </summary>
	internal class AssemblyNameGetter
	{
		/// <summary>
		/// Gets the assembly name
		/// </summary>
		/// <param name="selectedAssemblyLoadInformation">full path (hint path) or GAC reference name of the Telerik assembly</param>
		/// <returns>Telerik assembly name</returns>
		public static string GetTelerikWebUIAssemblyName(string selectedAssemblyLoadInformation)
		{
			// Null or empty input yields null, not an empty name, so callers must handle null.
			if (String.IsNullOrEmpty(selectedAssemblyLoadInformation))
			{
				return null;
			}

			AssemblyWrap telerikWebUIAssemblyWrap =
				AssemblyWrapFactory.Instance.GetAssembly(selectedAssemblyLoadInformation);

			// GAC references keep the full display name (name, version, culture, key token); file
			// references give only the simple name.
			if (telerikWebUIAssemblyWrap.Type == AssemblyWrapType.GAC)
			{
				return telerikWebUIAssemblyWrap.AssemblyName.FullName;
			}
			else
			{
				return telerikWebUIAssemblyWrap.AssemblyName.Name;
			}
		}

		/// <summary>
		/// Gets a full assembly name
		/// </summary>
		/// <param name="selectedAssemblyLoadInformation">full path (hint path) or GAC reference name of the Telerik assembly</param>
		/// <returns>Telerik assembly name</returns>
		public static string GetTelerikWebUIAssemblyFullName(string selectedAssemblyLoadInformation)
		{
			if (String.IsNullOrEmpty(selectedAssemblyLoadInformation))
			{
				return null;
			}

			AssemblyWrap telerikWebUIAssemblyWrap =
				AssemblyWrapFactory.Instance.GetAssembly(selectedAssemblyLoadInformation);

			// Unlike the method above, this always returns the full name, whatever the source.
			return telerikWebUIAssemblyWrap.AssemblyName.FullName;
		}
	}
}
