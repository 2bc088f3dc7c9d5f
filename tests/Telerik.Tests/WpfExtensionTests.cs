/*
 * Runs the WPF package's commands end to end against projects on disk, through the ExtensionTests
 * base class. The overrides supply the package, the type holding its command ids and the
 * project-type GUIDs written into each project. A typical test sets up projects, loads the package
 * for one of them and runs a command while WizardDriver steps pick a suite version, fill fields or
 * press buttons. It then reads the project files, the registry or the notices that message boxes
 * showed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.Win32;
using Telerik.Windows.WPF.VSX;
using Telerik.Windows.WPF.VSX.ProjectConfigurators;
using VisualStudio.StandIn;
using Xunit;
using WpfUserSettings = Telerik.Windows.WPF.VSX.UserSettings.UserSettings;

namespace Telerik.Tests
{
    public class WpfExtensionTests : ExtensionTests
    {
        /// <summary>
        /// Binaries of one installed suite version. Its WPF35 and WPF40 DLLs are passed when a
        /// project must already reference the suite.
        /// </summary>
        private readonly string binaries = Path.Combine(InstalledSuites.InstallRoot, "RadControlsForWPF", "2012.2.615", "Binaries");

        protected override IVsPackage CreatePackage()
        {
            return new WPFVSXPackage();
        }

        protected override Type CommandIds
        {
            get { return typeof(PkgCmdIDList); }
        }

        protected override string ProjectProperties
        {
            get { return "<ProjectTypeGuids>{60dc8134-eba5-43b8-bcc9-bb4bc16c2548};{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}</ProjectTypeGuids>"; }
        }

        [Fact]
        public void ConvertAddsTheSuiteToANet35ProjectAndRefusesANet30One()
        {
            // The 3.5 project goes through the wizard and ends with the .35 build. The 3.0 project
            // gets only a message box, answered OK, and keeps no suite reference.
            this.WriteProject("App", "v3.5", "WinExe");
            this.WriteProject("Old", "v3.0", "WinExe");
            var notices = new List<string>();

            this.Run(this.LoadPackage("App"), PkgCmdIDList.cmdidConvertMain, Choose("v.2012.2.615.35"), Click("btnFinish"));
            this.Run(this.LoadPackage("Old"), PkgCmdIDList.cmdidConvertMain, WizardDriver.Answer("OK", notices));

            Assert.Equal(new[] { "Telerik.Windows.Controls, Version=2012.2.615.35" }, this.TelerikReferences("App"));
            Assert.Empty(this.TelerikReferences("Old"));
            // Notices read "caption: message", so the leading colon and space mean the refusal box
            // had an empty caption.
            Assert.Equal(new[] { ": Telerik RadControls for WPF require the use of .NET 3.5. Please, ensure your project targets .NET 3.5 or newer." }, notices);
        }

        [Fact]
        public void ConfigureWarnsOfANet30ProjectAndMovesItToNet35()
        {
            this.WriteProject("Old", "v3.0", "WinExe", Path.Combine(this.binaries, "WPF35", "Telerik.Windows.Controls.dll"));
            this.WriteProject("App", "v3.5", "WinExe", Path.Combine(this.binaries, "WPF35", "Telerik.Windows.Controls.dll"));
            var pages = new List<string>();
            // A page counts as the warning page when a visible label contains "3.", and as the
            // version page otherwise. Each run reads only its first page.
            Action<Form> readPage = form => pages.Add(WizardDriver.Find<Label>(form, label => label.Text.Contains("3.")) == null ? "version" : "warning");

            // The 3.0 project leaves its warning page with Next and is then finished, while the
            // 3.5 project only passes its first page. Both must end at v3.5.
            this.Run(this.LoadPackage("Old"), PkgCmdIDList.cmdidConfigureMain, readPage, Click("btnNext"), Click("btnFinish"));
            this.Run(this.LoadPackage("App"), PkgCmdIDList.cmdidConfigureMain, readPage, Click("btnNext"));

            Assert.Equal(new[] { "warning", "version" }, pages);
            Assert.Equal("v3.5", this.Property("Old", "TargetFrameworkVersion"));
            Assert.Equal("v3.5", this.Property("App", "TargetFrameworkVersion"));
        }

        [Fact]
        public void UpgradeGroupsTheProjectsAsNet35AndNet40WithNet45()
        {
            this.WriteProject("P35", "v3.5", "WinExe", "Telerik.Windows.Controls, Version=2011.3.1115.35, Culture=neutral, PublicKeyToken=5803cfa389c90ce7");
            this.WriteProject("P40", "v4.0", "WinExe", "Telerik.Windows.Controls, Version=2011.3.1115.40, Culture=neutral, PublicKeyToken=5803cfa389c90ce7");
            this.WriteProject("P45", "v4.5", "WinExe", "Telerik.Windows.Controls, Version=2011.3.1115.40, Culture=neutral, PublicKeyToken=5803cfa389c90ce7");
            this.visualStudioVersion = "11.0";
            var groups = new List<string>();
            // Records each list page as its checked list box items joined by spaces. Here that
            // gives "P35", then "P40 P45", so the 4.0 and 4.5 projects share a group.
            Action<Form> readList = form => groups.Add(string.Join(" ", WizardDriver.Find<CheckedListBox>(form).Items.Cast<string>()));

            // The first group is moved to the .35 build and the second to the .40 build.
            // Afterwards only P35 and P45 are checked.
            this.Run(this.LoadPackage("P35"), PkgCmdIDList.cmdidUpgradeMain, readList, Choose("v.2012.2.615.35"), Click("btnNext"), readList, Choose("v.2012.2.615.40"), Click("btnFinish"));

            Assert.Equal(new[] { "P35", "P40 P45" }, groups);
            Assert.Equal(new[] { "Telerik.Windows.Controls, Version=2012.2.615.35" }, this.TelerikReferences("P35"));
            Assert.Equal(new[] { "Telerik.Windows.Controls, Version=2012.2.615.40" }, this.TelerikReferences("P45"));
        }

        [Fact]
        public void NewProjectFromTheTemplateReferencesTheChosenSuite()
        {
            this.NewProject("Telerik.Windows.WPF.VSX/ProjectTemplates/CSharp/WpfApplication", new NewProjectWizard(), "NewApp", "4.0", Choose("v.2012.2.615.40"), Click("btnFinish"));

            Assert.Equal(new[] { "Telerik.Windows.Controls, Version=2012.2.615.40" }, this.TelerikReferences("NewApp"));
        }

        [Fact]
        public void ToolboxInstallationMarksItsRegistrationsAsWpfOnes()
        {
            // Registrations go under the current user's hive. The finally block removes the
            // expected key and passes false, so cleanup does not throw when the run never created
            // it.
            const string Installer = @"SOFTWARE\Microsoft\VisualStudio\10.0\ToolboxControlsInstaller";
            this.WriteProject("App", "v4.0", "WinExe");
            try
            {
                this.Run(this.LoadPackage("App"), PkgCmdIDList.cmdidConfigureToolbox, Choose("v.2012.2.615.40"), Click("btnNext"));

                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Installer + @"\Telerik.Windows.Controls, Version=2012.2.615.40, Culture=neutral, PublicKeyToken=null"))
                {
                    Assert.Equal("1", key.GetValue("WPFControls"));
                }
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(Installer + @"\Telerik.Windows.Controls, Version=2012.2.615.40, Culture=neutral, PublicKeyToken=null", false);
            }
        }

        [Fact]
        public void ScenarioAddsAWindowToTheSelectedFolder()
        {
            this.WriteProject("App", "v4.0", "WinExe", Path.Combine(this.binaries, "WPF40", "Telerik.Windows.Controls.dll"));
            StandInMenuCommandService commands = this.LoadPackage("App");

            // Next leaves the first page unchanged, then the Name and Title fields are filled. The
            // window file must carry the title, and its code-behind must declare a partial class
            // named after Name.
            this.Run(commands, PkgCmdIDList.cmdidCreateScenarioMain, Click("btnNext"), Type("Name", "OrdersWindow"), Type("Title", "Orders"), Click("btnFinish"));

            Assert.Contains("Title=\"Orders\"", File.ReadAllText(Path.Combine(this.folder, "App", "OrdersWindow.xaml")));
            Assert.Contains("public partial class OrdersWindow : Window", File.ReadAllText(Path.Combine(this.folder, "App", "OrdersWindow.xaml.cs")));
        }

        [Fact]
        public void LoadTellsOfANewerVersion()
        {
            this.WriteProject("App", "v4.0", "WinExe");
            var notices = new List<string>();

            // Loading the package inside this block raises a message box, answered OK, whose
            // caption and message form the single notice expected below.
            using (UpdateCheckTests.ServeLatestVersion(this.folder, "2012.3.1017", new WpfUserSettings(), "RCWPF"))
            {
                this.LoadPackage("App", WizardDriver.Answer("OK", notices));
            }

            Assert.Equal(new[] { "RadControls for WPF: RadControls for WPF 2012.3.1017 is available. The installed version is 2012.2.615." }, notices);
        }

        private string Property(string project, string name)
        {
            XDocument file = XDocument.Load(Path.Combine(this.folder, project, project + ".csproj"));
            // Single requires exactly one element of that name in the project's namespace, and the
            // string cast yields its text, such as v3.5.
            return (string)file.Descendants(file.Root.Name.Namespace + name).Single();
        }
    }
}
