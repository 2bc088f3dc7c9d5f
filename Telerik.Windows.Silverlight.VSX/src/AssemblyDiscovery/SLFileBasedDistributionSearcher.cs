/*
 * Adds a Silverlight test to file-based distribution search. A folder counts only if the base
 * check passes and every identifier assembly in it has a file version whose revision starts with
 * "10".
 */
using System;
using Telerik.VSX;
using Telerik.VSX.Controls;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.Controls.Models;
using System.IO;
using Telerik.VSX.Internal;

namespace Telerik.Windows.Silverlight.VSX.AssemblyDiscovery
{
	internal class SLFileBasedDistributionSearcher : FileBasedDistributionSearcher
	{
		public SLFileBasedDistributionSearcher(DistributionSearchInfo searchInfo)
			: base(searchInfo)
		{
		}

		public static bool CheckFolderContainsSLDistribution(string folderPath, DistributionSearchInfo searchInfo, IFileOperator fileOperator)
		{
			foreach (string distributionItentifierAssemblyFileName in searchInfo.DistributionItentifierAssemblyFileNames)
			{
				string assemblyPath = Path.Combine(folderPath, distributionItentifierAssemblyFileName);
				string version = fileOperator.GetVersionInfo(assemblyPath).FileVersion;
				Version assemblyVersion = new Version(version);
				// One failing assembly rejects the whole folder; an empty identifier list skips
				// the loop and accepts the folder.
				if(!CheckAssemblyVersionedForSilverlight(assemblyVersion))
				{
					return false;
				}
			}

			return true;
		}

		public static bool CheckAssemblyVersionedForSilverlight(Version assemblyVersion)
		{
			// Revision 1050 gives "1050" and passes; revision 40 fails; a version with fewer than
			// four parts has revision -1 and fails.
			string sBuild = assemblyVersion.Revision.ToString();
			return sBuild.StartsWith("10");
		}

		protected override bool CheckFolderContainsDistribution(string folderPath)
		{
			// The base check runs first, so the version-reading test only sees folders the base
			// has already accepted.
			if(!base.CheckFolderContainsDistribution( folderPath ))
			{
				return false;
			}
			return CheckFolderContainsSLDistribution( folderPath, this.DistributionSearchInfo, this.FileOperator );
		}		
	}
}
