/*
 * Finds installed WPF control distributions and keeps only those that the running Visual Studio
 * (DTE) version can target. The constructor fixes the maximum target framework first. The token
 * factory and file-based searcher are built lazily from it and from the predefined search info, so
 * it must be set before either is read. GetDistributions takes the base searcher's list and
 * removes, in place, every token that CheckDistributionApplicableForMaxTargetFramework rejects.
 */
using System;
using System.Collections.Generic;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.Windows.WPF.VSX.AssemblyDiscovery
{
	internal class WPFDistributionSearcher : Telerik.VSX.DistributionListing.DistributionDiscovery.DistributionSearcher
	{
		#region Fields

		/// <summary>
		/// Each of these three fields is filled on the first read of its property and then kept for
		/// the searcher's lifetime.
		/// </summary>
		private DistributionSearchInfo searchInfo;
		private WPFDistributionTokenFactory distributionTokenFactory;
		private WPFFileBasedDistributionSearcher specificFileBasedDistributionSearcher;

		#endregion

		#region Constructors

		/// <summary>
		/// Throws NotSupportedException for any version string other than "9.0", "10.0" or "11.0",
		/// so no searcher is ever created without a maximum framework.
		/// </summary>
		public WPFDistributionSearcher(string dteVersion)
		{
			this.InitMaximumSupportedTargetFramework(dteVersion);
		}

		#endregion

		#region Properties

		internal DistributionSearchInfo PredefinedDistributionSearchInfo
		{
			get
			{
				if (searchInfo == null)
				{
					// Holds the installation key name, the three binary folder names and the
					// identifying assembly name; the token factory and file-based searcher receive
					// it through SearchInfo.
					searchInfo = new DistributionSearchInfo()
					{
						ProductInstallationKeyName = "RadControlsForWPF",
						BinaryFileFolderNames = { "Binaries\\WPF", "Binaries\\WPF35", "Binaries\\WPF40" },
						DistributionIdentifierAssemblyNames = { ConfigurationConstants.WpfAssemblyName }
					};
				}

				return searchInfo;
			}
		}

		internal override string LastSelectedMiscDistributionPath
		{
			get
			{
				// A new configuration object is read on every access; nothing is cached.
				return new WPFConfiguration().LastSelectedMiscAssembly;
			}
		}

		internal WPFDistributionTokenFactory SpecificDistributionTokenFactory
		{
			get
			{
				if (distributionTokenFactory == null)
				{
					distributionTokenFactory = new WPFDistributionTokenFactory(this.SearchInfo, this.MaximumSupportedTargetFramework);
				}

				return distributionTokenFactory;
			}
		}

		/// <summary>
		/// These base-typed overrides return the same lazily created WPF instances, so the base and
		/// direct callers share one factory and one file-based searcher.
		/// </summary>
		internal override DistributionTokenFactory DistributionTokenFactory
		{
			get
			{
				return this.SpecificDistributionTokenFactory;
			}
		}

		internal override FileBasedDistributionSearcher FileBasedDistributionSearcher
		{
			get
			{
				return this.SpecificFileBasedDistributionSearcher;
			}
		}

		internal virtual WPFFileBasedDistributionSearcher SpecificFileBasedDistributionSearcher
		{
			get
			{
				if (specificFileBasedDistributionSearcher == null)
				{
					specificFileBasedDistributionSearcher = new WPFFileBasedDistributionSearcher(this.SearchInfo, this.MaximumSupportedTargetFramework);
				}

				return specificFileBasedDistributionSearcher;
			}
		}

		protected override DistributionSearchInfo SearchInfo
		{
			get
			{
				return this.PredefinedDistributionSearchInfo;
			}
		}

		private TargetFramework MaximumSupportedTargetFramework
		{
			get;
			set; // assigned in InitMaximumSupportedTargetFramework()
		}

		#endregion

		#region Methods

		public override IList<DistributionToken> GetDistributions()
		{
			IList<DistributionToken> distributionsFromRegistry = base.GetDistributions();

			// Walks backwards so that RemoveAt does not shift items that have not been visited
			// yet; the base's list itself is changed and returned.
			for (int i = distributionsFromRegistry.Count - 1; i >= 0; i--)
			{
				DistributionToken token = distributionsFromRegistry[i];
				if (!CheckDistributionApplicableForMaxTargetFramework(token))
				{
					distributionsFromRegistry.RemoveAt(i);
				}
			}

			return distributionsFromRegistry;
		}

		public bool CheckDistributionApplicableForMaxTargetFramework(DistributionToken distributionToken)
		{
			// The token's Version.Revision is treated as a framework number and compared with the
			// enum's integer value. For example, revision 5 is kept only when
			// (int)MaximumSupportedTargetFramework is 5 or more.
			int tokenTargetFramework = distributionToken.Version.Revision;
			return (int)this.MaximumSupportedTargetFramework >= tokenTargetFramework;
		}

		private void InitMaximumSupportedTargetFramework(string dteVersion)
		{
			// Exact, case-sensitive string match: "10.0" gives Net40, while "10" or "12.0" falls
			// to the default and throws.
			switch (dteVersion)
			{
				case "9.0":
					this.MaximumSupportedTargetFramework = TargetFramework.Net35;
					break;
				case "10.0":
					this.MaximumSupportedTargetFramework = TargetFramework.Net40;
					break;
				case "11.0":
					this.MaximumSupportedTargetFramework = TargetFramework.Net45;
					break;
				default:
					throw new NotSupportedException("DTE version not supported.");
			}
		}
		#endregion
	}
}
