/*
 * Drives the standalone toolbox fixer form with a WizardDriver whose steps act on the shown
 * dialog. The steps pick a suite, pick the distribution loaded from the WinForms 2012.2.615 Bin40
 * folder, press the button, then copy the step log and close. The first test checks that log and
 * the resulting Visual Studio 10.0 registration, and its finally block removes the toolbox items
 * and binding path entries the run made. The second test only opens the form after InstalledSuites
 * has registered the suites, then counts each suite's distributions.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using ToolboxItemFixer;
using ToolboxItemFixer.Code.ActionSteps;
using Xunit;

namespace Telerik.Tests
{
    /// <summary>
    /// Shares its collection with the WinForms tests: both write the suite's Visual Studio 10.0 toolbox keys.
    /// </summary>
    [Collection("WinForms toolbox")]
    public class ToolboxItemFixerTests
    {
        [Fact]
        public void FixRegistersThePickedDistributionsControlsAndListsEachStep()
        {
            string bin40 = Path.Combine(InstalledSuites.InstallRoot, "RadControlsForWinForms", "2012.2.615", "Bin40");
            string[] steps = null;
            try
            {
                // The last step copies the final list box's items before closing the form, which
                // lets ShowDialog return.
                using (var form = new ToolboxItemFixerForm())
                using (var driver = new WizardDriver(
                    f => WizardDriver.Find<ComboBox>(f).SelectedItem = "RadControls for WinForms",
                    f => WizardDriver.Find<ListBox>(f).SelectedItem = WizardDriver.Find<ListBox>(f).Items.Cast<DistributionToken>().Single(token => token.GetLoadInformation().StartsWith(bin40)),
                    f => WizardDriver.Find<Button>(f).PerformClick(),
                    f => { steps = f.Controls.OfType<ListBox>().Last().Items.Cast<string>().ToArray(); f.Close(); }))
                {
                    form.ShowDialog();
                    // Checked after ShowDialog returns, so a failing step is reported here.
                    Assert.Null(driver.Error);
                }

                // Take(5) compares only the first five log lines, so lines after them cannot fail
                // the test.
                Assert.Equal(new[] { "Remove the old toolbox items: done", "Remove the old toolbox items cache: done", "Register the toolbox items: done", "Add the binding path: done", "Increment the toolbox counter: done" }, steps.Take(5));
                // The program's Visual Studio version is 10.0.
                Assert.Equal(Path.Combine(bin40, "Telerik.WinControls.dll"), Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\VisualStudio\10.0\ToolboxControlsInstaller\Telerik.WinControls, Version=2012.2.615.40, Culture=neutral, PublicKeyToken=null", "CodeBase", null));
            }
            finally
            {
                ToolboxItemsCleaner.RemoveCurrentTbxItems("10.0", bin40);
                using (RegistryKey paths = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\VisualStudio\10.0\BindingPaths", true))
                {
                    // Deletes binding path subkeys holding a value named after bin40. The names
                    // are copied to an array before deleting from the key being enumerated.
                    Array.ForEach(paths.GetSubKeyNames().Where(name => paths.OpenSubKey(name).GetValue(bin40) != null).ToArray(), paths.DeleteSubKeyTree);
                }
            }
        }

        [Fact]
        public void SuiteListOffersEachSuiteWithItsInstalledDistributions()
        {
            // Reading InstallRoot runs the one-time install, which points the registry path at the
            // test store before the form first reads the registry.
            _ = InstalledSuites.InstallRoot; // registered before the form opens the registry
            using (var form = new ToolboxItemFixerForm())
            {
                ComboBox suiteList = form.Controls.OfType<ComboBox>().Single();
                ListBox distributionList = form.Controls.OfType<ListBox>().First();

                Assert.Equal(new[] { "RadControls for ASP.NET AJAX", "RadControls for WinForms", "RadControls for WPF", "RadControls for Silverlight" }, suiteList.Items.Cast<string>());
                // Selecting each suite refills the distribution list, and the count is read right
                // after each selection.
                int[] distributionCounts = Enumerable.Range(0, suiteList.Items.Count).Select(index =>
                {
                    suiteList.SelectedIndex = index;
                    return distributionList.Items.Count;
                }).ToArray();
                // Counts in list order: 4 for ASP.NET AJAX, 4 for WinForms, 2 for WPF and 2 for
                // Silverlight.
                Assert.Equal(new[] { 4, 4, 2, 2 }, distributionCounts);
            }
        }
    }
}
