using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using ToolboxItemFixer;
using ToolboxItemFixer.Code.ActionSteps;
using Xunit;

namespace Telerik.Tests
{
    public class ToolboxItemFixerTests
    {
        // A Visual Studio version of the tests' own, so no real toolbox keys are touched.
        private const string IdeVersion = "99.0";
        private const string InstallerKey = @"Software\Microsoft\VisualStudio\" + IdeVersion + @"\ToolboxControlsInstaller";
        private const string AssemblyKey = "Telerik.WinControls, Version=2012.2.615.40, Culture=neutral, PublicKeyToken=null";

        [Fact]
        public void RegisteringWritesTheToolboxKeysAndCleaningRemovesThem()
        {
            string distributionPath = Path.Combine(InstalledSuites.InstallRoot, "RadControlsForWinForms", "2012.2.615", "Bin40");
            try
            {
                ToolboxRegister.RegisterToolboxItems(distributionPath, "RadControls for WinForms", "*.dll", "*.Design.dll", IdeVersion, "Net40", "Net40", null);

                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(InstallerKey + @"\" + AssemblyKey))
                {
                    Assert.Equal(Path.Combine(distributionPath, "Telerik.WinControls.dll"), key.GetValue("CodeBase"));
                    Assert.Equal("Net40", key.GetValue("TargetFramework"));
                    Assert.Equal("RadControls for WinForms 2012 Q2 Net40", key.GetValue(""));
                    using (RegistryKey categories = key.OpenSubKey("ItemCategories"))
                    {
                        Assert.Equal("Buttons 2012 Q2 Net40", categories.GetValue("Telerik.WinControls.UI.RadButton"));
                    }
                }

                ToolboxItemsCleaner.RemoveCurrentTbxItems(IdeVersion, distributionPath);

                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(InstallerKey))
                {
                    Assert.Empty(key.GetSubKeyNames());
                }
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\Microsoft\VisualStudio\" + IdeVersion, false);
            }
        }

        [Fact]
        public void SuiteListOffersEachSuiteWithItsInstalledDistributions()
        {
            _ = InstalledSuites.InstallRoot; // registered before the form opens the registry
            using (var form = new ToolboxItemFixerForm())
            {
                ComboBox suiteList = form.Controls.OfType<ComboBox>().Single();
                ListBox distributionList = form.Controls.OfType<ListBox>().First();

                Assert.Equal(new[] { "RadControls for ASP.NET AJAX", "RadControls for WinForms", "RadControls for WPF", "RadControls for Silverlight" }, suiteList.Items.Cast<string>());
                int[] distributionCounts = Enumerable.Range(0, suiteList.Items.Count).Select(index =>
                {
                    suiteList.SelectedIndex = index;
                    return distributionList.Items.Count;
                }).ToArray();
                Assert.Equal(new[] { 4, 4, 2, 2 }, distributionCounts);
            }
        }
    }
}
