/*
 * Runs each product's distribution searcher against the suites registered under
 * InstalledSuites.InstallRoot and compares what it finds, as one sorted string, with the expected
 * builds. Searchers take a Visual Studio version that limits the frameworks they report. Filters
 * are then applied through FilteredDistributionFetcher to keep the builds a project's target
 * framework can use. The last test adds a Bin folder to the install tree and removes it
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.Web.UI.VSX.AssemblyDiscovery;
using Telerik.WinControls.VSX.AssemblyDiscovery;
using Telerik.Windows.Silverlight.VSX.AssemblyDiscovery;
using Telerik.Windows.WPF.VSX.AssemblyDiscovery;
using Xunit;

namespace Telerik.Tests
{
    public class DistributionDiscoveryTests
    {
        // Read first, so the suites are registered before a searcher opens the registry.
        readonly string installRoot = InstalledSuites.InstallRoot;

        /// <summary>
        /// Each token becomes version/framework/configuration, the framework being the version's
        /// revision cast to TargetFramework: 2012.1.321.35 gives 2012.1.321.35/Net35/Release. The
        /// strings are sorted, so the result does not depend on the order a searcher returns tokens
        /// in.
        /// </summary>
        private static string Describe(IEnumerable<DistributionToken> tokens)
        {
            return string.Join(" ", tokens.Select(t => t.Version + "/" + (TargetFramework)t.Version.Revision + "/" + t.Configuration).OrderBy(s => s));
        }

        [Fact]
        public void EachSearcherFindsItsProductsSuitesWithTheirTargetFrameworks()
        {
            Assert.Equal("2012.1.321.35/Net35/Release 2012.1.321.40/Net40/Release 2012.2.615.35/Net35/Release 2012.2.615.40/Net40/Release", Describe(new WebUIDistributionSearcher("10.0").GetDistributions()));
            // The Silverlight searcher takes no Visual Studio version; its revisions 1040 and 1050
            // map to Silverlight40 and Silverlight50.
            Assert.Equal("2012.1.321.1040/Silverlight40/Release 2012.2.615.1050/Silverlight50/Release", Describe(new SLDistributionSearcher().GetDistributions()));
            Assert.Equal("2012.2.615.35/Net35/Release 2012.2.615.40/Net40/Release", Describe(new WPFDistributionSearcher("10.0").GetDistributions()));
            // WinForms finds a Net20 build and, beside the licensed 2012.2.615.40, a trial build
            // of the same version.
            Assert.Equal("2012.1.321.40/Net40/Release 2012.2.615.20/Net20/Release 2012.2.615.40/Net40/Release 2012.2.615.40/Net40/Trial", Describe(new WFDistributionSearcher("10.0").GetDistributions()));

            // Visual Studio 2008 reaches .NET 3.5 at most: neither Bin40 nor the 4.0 builds.
            Assert.Equal("2012.1.321.35/Net35/Release 2012.2.615.35/Net35/Release", Describe(new WebUIDistributionSearcher("9.0").GetDistributions()));
            Assert.Equal("2012.2.615.35/Net35/Release", Describe(new WPFDistributionSearcher("9.0").GetDistributions()));
            Assert.Equal("2012.2.615.20/Net20/Release", Describe(new WFDistributionSearcher("9.0").GetDistributions()));

            // Single also asserts that exactly one trial token is found.
            DistributionToken trial = new WFDistributionSearcher("10.0").GetDistributions().Single(t => t.Configuration == DistributionConfiguration.Trial);
            Assert.Equal("RadControls for WinForms, v.2012.2.615.40 (Trial) [Vendor]", trial.ToString());
        }

        [Fact]
        public void TargetFrameworkFiltersKeepTheSuitesThatSuitAProject()
        {
            Assert.Equal("2012.2.615.35/Net35/Release", Describe(FilteredDistributionFetcher.GetFilteredDistributions(new WPFDistributionSearcher("10.0"), new WPFAssemblyFilterer(TargetFramework.Net35))));
            // A Net45 WinForms project keeps every 4.0 build, the trial one included, and drops
            // the Net20 build.
            Assert.Equal("2012.1.321.40/Net40/Release 2012.2.615.40/Net40/Release 2012.2.615.40/Net40/Trial", Describe(FilteredDistributionFetcher.GetFilteredDistributions(new WFDistributionSearcher("10.0"), new WFAssemblyFilterer(TargetFramework.Net45))));
            Assert.Equal("2012.2.615.1050/Silverlight50/Release", Describe(FilteredDistributionFetcher.GetFilteredDistributions(new SLDistributionSearcher(), new SLConvertDistributionFilter(TargetFramework.Silverlight50))));
            // This filter keeps only the newer 4.0 Web UI build, leaving out 2012.1.321.40.
            Assert.Equal("2012.2.615.40/Net40/Release", Describe(FilteredDistributionFetcher.GetFilteredDistributions(new WebUIDistributionSearcher("10.0"), new TargetedUpdateCheckerDistributionFilter(TargetFramework.Net45))));
        }

        [Fact]
        public void AssembliesOfOtherNamesInAnInstallFolderArePassedOver()
        {
            // The trial release has no Bin folder of its own: one that holds only an assembly of
            // another name is no distribution.
            string bin = Path.Combine(this.installRoot, "RadControlsForWinForms", "2012.2.615.Trial", "Bin");
            // The folder is made inside the shared install tree, so the finally below deletes it
            // even when the assertion fails, leaving the tree as the other tests expect.
            Directory.CreateDirectory(bin);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TrialSample.dll"), Path.Combine(bin, "TrialSample.dll"));
            try
            {
                // The result is the same as with no Bin folder at all, only the Net20 release.
                Assert.Equal("2012.2.615.20/Net20/Release", Describe(new WFDistributionSearcher("9.0").GetDistributions()));
            }
            finally
            {
                Directory.Delete(bin, true);
            }
        }
    }
}
