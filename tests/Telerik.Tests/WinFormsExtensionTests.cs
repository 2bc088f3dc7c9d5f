using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using EnvDTE;
using Microsoft.Win32;
using Microsoft.VisualStudio.Shell.Interop;
using Telerik.WinControls.VSX;
using Telerik.WinControls.VSX.ProjectConfigurators;
using VisualStudio.StandIn;
using Xunit;

namespace Telerik.Tests
{
    /// <summary>
    /// The WinForms package as Visual Studio loads it, its commands run on project folders made
    /// for each test, the wizards driven as a user would.
    /// </summary>
    [Collection("WinForms toolbox")]
    public class WinFormsExtensionTests : ExtensionTests
    {
        /// <summary>
        /// The text that version lists show for the licensed 2012.2.615 .NET 4.0 release build.
        /// Tests choose it, or compare the preselected text against it.
        /// </summary>
        private const string Licensed40 = "v.2012.2.615.40 (Release)";
        /// <summary>
        /// The older installed WinForms suite's .NET 4.0 folder. Projects referencing it are on the
        /// version that Configure and Upgrade move away from, and that the load-time upgrade offer
        /// reacts to.
        /// </summary>
        private readonly string q1Bin40 = Path.Combine(InstalledSuites.InstallRoot, "RadControlsForWinForms", "2012.1.321", "Bin40");

        protected override IVsPackage CreatePackage()
        {
            return new WinControlsVSXPackage();
        }

        protected override Type CommandIds
        {
            get { return typeof(PkgCmdIDList); }
        }

        [Fact]
        public void ConvertGivesTheProjectTheChosenSuitesMainReference()
        {
            this.WriteProject("App", "v4.0", "WinExe");
            StandInMenuCommandService commands = this.LoadPackage("App");

            // The second page offers the version's assemblies, the main one checked.
            this.Run(commands, PkgCmdIDList.cmdidConvertMain, Choose(Licensed40), Click("btnNext"), form => Check(form, "Telerik.WinControls.UI"), Click("btnFinish"));

            // Both references end at the chosen version's .40 build.
            Assert.Equal(new[] { "Telerik.WinControls, Version=2012.2.615.40", "Telerik.WinControls.UI, Version=2012.2.615.40" }, this.TelerikReferences("App"));
        }

        [Fact]
        public void ConvertOpensOnTheNewestReleaseBuild()
        {
            this.WriteProject("App", "v4.0", "WinExe");
            string preselected = null;

            // Only the first combo box's text is read before cancelling, so the project stays
            // unchanged.
            this.Run(this.LoadPackage("App"), PkgCmdIDList.cmdidConvertMain, form => preselected = WizardDriver.Find<ComboBox>(form).Text, Click("btnCancel"));

            // Not the older release nor the trial build of the same version.
            Assert.Contains(Licensed40, preselected);
        }

        [Fact]
        public void ABuildPickedWithBrowseIsListedOnceAndConfigureOpensOnIt()
        {
            this.WriteProject("App", "v4.0", "WinExe");
            // A copy of the suite's main assembly in a folder outside any install location, so
            // that browsing to it adds a development build.
            string dev = Path.Combine(Directory.CreateDirectory(Path.Combine(this.folder, "dev")).FullName, "Telerik.WinControls.dll");
            File.Copy(Path.Combine(InstalledSuites.InstallRoot, "RadControlsForWinForms", "2012.2.615", "Bin40", "Telerik.WinControls.dll"), dev);
            StandInMenuCommandService commands = this.LoadPackage("App");
            Action<Form> browse = WizardDriver.Opening(Choose("Browse"));
            // The browsed path is written into whichever combo box is still empty.
            Action<Form> pick = form => WizardDriver.Find<ComboBox>(form, box => box.Text.Length == 0).Text = dev;
            int browsed = 0;
            string preselected = null;

            // Browsing to the same file twice must still list it only once. browsed counts the
            // entries marked [Dev] after both runs.
            this.Run(commands, PkgCmdIDList.cmdidConvertMain, browse, pick, WizardDriver.Answer("Open"), browse, pick, WizardDriver.Answer("Open"),
                form => browsed = WizardDriver.Find<ComboBox>(form).Items.Cast<object>().Count(item => item.ToString().Contains("[Dev]")), Click("btnNext"), Click("btnFinish"));
            // The same command service is used again, so Configure should open on the build that
            // Convert just applied.
            this.Run(commands, PkgCmdIDList.cmdidConfigureMain, form => preselected = WizardDriver.Find<ComboBox>(form).Text, Click("btnFinish"));

            Assert.Equal(1, browsed);
            Assert.Contains("[Dev]", preselected);
            // The reference's HintPath is relative to the project folder, for example
            // ..\dev\Telerik.WinControls.dll from App.
            Assert.Equal("..\\dev\\Telerik.WinControls.dll", XDocument.Load(Path.Combine(this.folder, "App", "App.csproj")).Descendants().Single(e => e.Name.LocalName == "HintPath").Value);
        }

        [Fact]
        public void ConfigureMovesTheProjectToTheChosenVersionWithTheSuiteAssembliesItUses()
        {
            this.WriteProject("App", "v4.0", "WinExe", Path.Combine(this.q1Bin40, "Telerik.WinControls.dll"), Path.Combine(this.q1Bin40, "Telerik.WinControls.UI.dll"));
            StandInMenuCommandService commands = this.LoadPackage("App");

            string preselected = null;
            // The preselection is read before the new version is chosen.
            this.Run(commands, PkgCmdIDList.cmdidConfigureContext, form => preselected = WizardDriver.Find<ComboBox>(form).Text, Choose(Licensed40), Click("btnFinish"));

            // The wizard opens on the version the project uses.
            Assert.Contains("v.2012.1.321.40", preselected);
            Assert.Equal(new[] { "Telerik.WinControls, Version=2012.2.615.40", "Telerik.WinControls.UI, Version=2012.2.615.40" }, this.TelerikReferences("App"));
        }

        [Fact]
        public void UpgradeMovesTheProjectsOfEachFrameworkGroupThatUseTheSuite()
        {
            // Legacy references the suite by strong name only, with no path, at a 2011 .NET 2.0
            // build.
            this.WriteProject("Legacy", "v2.0", "WinExe", "Telerik.WinControls, Version=2011.3.1115.20, Culture=neutral, PublicKeyToken=5bb2a467cbec794e");
            this.WriteProject("Current", "v4.0", "WinExe", Path.Combine(this.q1Bin40, "Telerik.WinControls.dll"), Path.Combine(this.q1Bin40, "Telerik.WinControls.UI.dll"));
            this.WriteProject("Plain", "v4.0", "WinExe");
            StandInMenuCommandService commands = this.LoadPackage("Current");

            var listed = new List<string>();
            // Appends each page's project list in page order. It is run once on the .NET 2.0 page
            // and once on the .NET 4.0 page.
            Action<Form> readList = form => listed.AddRange(WizardDriver.Find<CheckedListBox>(form).Items.Cast<string>());
            // One version is chosen and applies to every page's projects.
            this.Run(commands, PkgCmdIDList.cmdidUpgradeMain, readList, Click("btnNext"), readList, Choose(Licensed40), Click("btnFinish"));

            // The Net20 page lists the 2.0 project, the Net40 page the 4.0 one using the suite.
            Assert.Equal(new[] { "Legacy", "Current" }, listed);
            // The 2.0 project moves to the .20 build of the chosen version, and the 4.0 project to
            // the .40 build.
            Assert.Equal(new[] { "Telerik.WinControls, Version=2012.2.615.20" }, this.TelerikReferences("Legacy"));
            Assert.Equal(new[] { "Telerik.WinControls, Version=2012.2.615.40", "Telerik.WinControls.UI, Version=2012.2.615.40" }, this.TelerikReferences("Current"));
            // A project without the suite gets no Telerik reference.
            Assert.Empty(this.TelerikReferences("Plain"));
        }

        [Fact]
        public void UpgradePutsTheChosenVersionInTheToolboxOnlyForASolutionOfOneFrameworkGroup()
        {
            this.WriteProject("Legacy", "v2.0", "WinExe", "Telerik.WinControls, Version=2011.3.1115.20, Culture=neutral, PublicKeyToken=5bb2a467cbec794e");
            this.WriteProject("Current", "v4.0", "WinExe", Path.Combine(this.q1Bin40, "Telerik.WinControls.dll"));
            // The finally block removes the registrations even when an assertion fails, since they
            // would otherwise stay under HKEY_CURRENT_USER for later tests.
            try
            {
                this.Run(this.LoadPackage("Current"), PkgCmdIDList.cmdidUpgradeMain, Click("btnNext"), Choose(Licensed40), Click("btnFinish"));
                // With projects of two framework groups, nothing is registered for the toolbox.
                Assert.Empty(ToolboxKeys("10.0"));

                // Deleting Legacy leaves one framework group. The second run therefore finishes
                // from the version page without a Next.
                Directory.Delete(Path.Combine(this.folder, "Legacy"), true);
                this.Run(this.LoadPackage("Current"), PkgCmdIDList.cmdidUpgradeMain, Choose(Licensed40), Click("btnFinish"));
                // ToolboxKeys lowercases the names and keeps only name and version, so the
                // expected entries are in that form.
                Assert.Equal(new[] { "telerik.wincontrols, version=2012.2.615.40", "telerik.wincontrols.ui, version=2012.2.615.40" }, ToolboxKeys("10.0"));
                Assert.NotEmpty(((ToolBox)this.dte.Windows.Item(EnvDTE.Constants.vsWindowKindToolbox).Object).ToolBoxTabs.Item("RadControls 2012 Q2").ToolBoxItems);
            }
            finally
            {
                this.RemoveToolbox("10.0");
            }
        }

        [Fact]
        public void NewProjectFromTheTemplateReferencesTheChosenSuiteAndACancelledOneIsNotCreated()
        {
            const string Template = "Telerik.WinControls.VSX/ProjectTemplates/CSharp/WindowsApplication";

            // A project created from the template with the licensed version chosen.
            this.NewProject(Template, new NewProjectWizard(), "NewApp", "4.0", Choose(Licensed40), Click("btnNext"), Click("btnFinish"));
            // Cancelling the wizard yields no project, so NewProject returns null.
            Assert.Null(this.NewProject(Template, new NewProjectWizard(), "Cancelled", "4.0", Click("btnCancel")));

            Assert.Equal(new[] { "Telerik.WinControls, Version=2012.2.615.40" }, this.TelerikReferences("NewApp"));
        }

        [Fact]
        public void ScenarioAddsItsFilesWithTheChosenValuesToTheSelectedFolder()
        {
            this.WriteProject("App", "v4.0", "WinExe", Path.Combine(this.q1Bin40, "Telerik.WinControls.dll"));
            string project = Path.Combine(this.folder, "App", "App.csproj");
            // Adds a Forms folder item before every closing ItemGroup tag, and then creates the
            // folder itself.
            File.WriteAllText(project, File.ReadAllText(project).Replace("</ItemGroup>", "<Folder Include=\"Forms\\\" /></ItemGroup>"));
            string forms = Directory.CreateDirectory(Path.Combine(this.folder, "App", "Forms")).FullName;
            // Loading on App/Forms selects that folder as the scenario's target.
            StandInMenuCommandService commands = this.LoadPackage("App/Forms");

            this.Run(commands, PkgCmdIDList.cmdidCreateScenarioContext, Click("btnNext"),
                Type("Name", "OrdersForm"), Type("Title", "Orders"),
                Click("btnFinish"));

            XDocument file = XDocument.Load(project);
            // The project's default namespace is needed to find its Compile elements. Exactly the
            // form and its designer file must be listed, under Forms\.
            Assert.Equal(new[] { @"Forms\OrdersForm.cs", @"Forms\OrdersForm.Designer.cs" }, file.Descendants(file.Root.Name.Namespace + "Compile").Select(item => (string)item.Attribute("Include")));
            string code = File.ReadAllText(Path.Combine(forms, "OrdersForm.cs"));
            Assert.Contains("namespace App", code);
            Assert.Contains("public partial class OrdersForm : Form", code);
            Assert.Contains("this.Text = \"Orders\";", File.ReadAllText(Path.Combine(forms, "OrdersForm.Designer.cs")));
        }

        [Fact]
        public void CommandsAreOfferedByWhetherTheProjectIsSupportedAndUsesTheSuite()
        {
            this.WriteProject("Plain", "v4.0", "WinExe");
            this.WriteProject("Enabled", "v4.0", "WinExe", Path.Combine(this.q1Bin40, "Telerik.WinControls.dll"));
            this.WriteProject("Library", "v4.0", "Library");

            // References the 2012.2.615 folder, beside which the style builder is installed.
            this.WriteProject("Styled", "v4.0", "WinExe", Path.Combine(InstalledSuites.InstallRoot, "RadControlsForWinForms", "2012.2.615", "Bin40", "Telerik.WinControls.dll"));

            // A project without the suite is offered only conversion and the toolbox command.
            Assert.Equal("ConvertMain ConvertContext ConfigureToolbox", this.VisibleCommands("Plain"));
            // The style builder is offered only where it stands beside the referenced version.
            Assert.Equal("ConfigureMain ConfigureContext UpgradeMain UpgradeContext CreateScenarioMain CreateScenarioContext ConfigureToolbox", this.VisibleCommands("Enabled"));
            Assert.Equal("ConfigureMain ConfigureContext UpgradeMain UpgradeContext CreateScenarioMain CreateScenarioContext ConfigureToolbox LaunchStyleBuilder", this.VisibleCommands("Styled"));
            // A class library gets only the toolbox command, even with no suite reference.
            Assert.Equal("ConfigureToolbox", this.VisibleCommands("Library"));
        }

        [Fact]
        public void ToolboxInstallationRegistersTheChosenVersionInPlaceOfAnotherAndShowsItsTab()
        {
            // Visual Studio 11.0 lists the .NET 4 folders (Bin40); 2012.1.321 and 2012.2.615 stand in them.
            this.WriteProject("App", "v4.0", "WinExe");
            // Set before LoadPackage, as the registrations and toolbox checked below are those of
            // 11.0.
            this.visualStudioVersion = "11.0";
            StandInMenuCommandService commands = this.LoadPackage("App");
            try
            {
                // The first run installs the older version. The second replaces it with the
                // licensed one. The third chooses the licensed version again, which brings up the
                // already-present page.
                this.Run(commands, PkgCmdIDList.cmdidConfigureToolbox, Choose("v.2012.1.321.40"), Click("btnNext"));
                this.Run(commands, PkgCmdIDList.cmdidConfigureToolbox, Choose(Licensed40), Click("btnNext"));
                bool alreadyPresentPageShown = false;
                this.Run(commands, PkgCmdIDList.cmdidConfigureToolbox, Choose(Licensed40), Click("btnNext"),
                    form => alreadyPresentPageShown = WizardDriver.Find<Control>(form, control => control.Text == "Finish puts them in the toolbox again.") != null, Click("btnFinish"));

                Assert.True(alreadyPresentPageShown);
                // Only the licensed version remains, so the older registrations were replaced, not
                // added to.
                Assert.Equal(new[] { "telerik.wincontrols, version=2012.2.615.40", "telerik.wincontrols.ui, version=2012.2.615.40" }, ToolboxKeys("11.0"));
                using (RegistryKey installer = ToolboxInstaller("11.0"))
                {
                    // The trailing comma picks the main assembly's key and not the UI assembly's
                    // key.
                    using (RegistryKey categories = installer.OpenSubKey(installer.GetSubKeyNames().First(name => name.ToLowerInvariant().StartsWith("telerik.wincontrols,")) + "\\ItemCategories"))
                    {
                        Assert.Equal("Buttons 2012 Q2", categories.GetValue("Telerik.WinControls.UI.RadButton"));
                    }
                }
                var toolBox = (ToolBox)new StandInDte(this.folder, "11.0").Windows.Item(EnvDTE.Constants.vsWindowKindToolbox).Object;
                Assert.Equal(new[] { "Telerik.WinControls", "Telerik.WinControls.UI" },
                    toolBox.ToolBoxTabs.Item("RadControls 2012 Q2").ToolBoxItems.Cast<ToolBoxItem>().Select(item => item.Name));
            }
            finally
            {
                this.RemoveToolbox("11.0");
            }
        }

        [Fact]
        public void StyleBuilderCommandStartsTheBuilderBesideTheReferencedVersion()
        {
            string bin40 = Path.Combine(InstalledSuites.InstallRoot, "RadControlsForWinForms", "2012.2.615", "Bin40");
            string log = Path.Combine(bin40, "VisualStyleBuilder.log");
            // The old log is deleted first so that a leftover file cannot pass the test.
            File.Delete(log);
            this.WriteProject("Styled", "v4.0", "WinExe", Path.Combine(bin40, "Telerik.WinControls.dll"));

            this.LoadPackage("Styled").FindCommand(new CommandID(PkgCmdIDList.CommandSet, PkgCmdIDList.cmdidLaunchStyleBuilder)).Invoke();

            // The loop allows the started builder up to about ten seconds (100 waits of 100 ms) to
            // write its log.
            for (int wait = 0; wait < 100 && !File.Exists(log); wait++)
            {
                System.Threading.Thread.Sleep(100);
            }
            Assert.True(File.Exists(log));
        }

        [Fact]
        public void CancelLeavesTheProjectAsItWas()
        {
            this.WriteProject("App", "v4.0", "WinExe", Path.Combine(this.q1Bin40, "Telerik.WinControls.dll"));
            // An exact text snapshot, so any change to the project file fails the test.
            string before = File.ReadAllText(Path.Combine(this.folder, "App", "App.csproj"));
            StandInMenuCommandService commands = this.LoadPackage("App");

            this.Run(commands, PkgCmdIDList.cmdidConfigureMain, Choose(Licensed40), Click("btnCancel"));

            Assert.Equal(before, File.ReadAllText(Path.Combine(this.folder, "App", "App.csproj")));
        }

        [Fact]
        public void LoadTellsOnceOfANewerVersionTheUpdateServiceKnows()
        {
            this.WriteProject("App", "v4.0", "WinExe");
            var notices = new List<string>();

            // The update service reports 2012.3.1017 only while the using block lasts.
            using (UpdateCheckTests.ServeLatestVersion(this.folder, "2012.3.1017"))
            {
                // Answer presses OK on the message box and records its text in notices.
                this.LoadPackage("App", WizardDriver.Answer("OK", notices));
                // Loaded again within the day the settings wait between checks.
                this.LoadPackage("App", WizardDriver.Answer("OK", notices));
            }

            // Only one notice across both loads.
            Assert.Equal(new[] { "RadControls for WinForms: RadControls for WinForms 2012.3.1017 is available. The installed version is 2012.2.615." }, notices);
        }

        [Fact]
        public void LoadOffersTheUpgradeWizardWhenTheSolutionUsesAnOlderSuiteThanAnInstalledOne()
        {
            this.WriteProject("App", "v4.0", "WinExe", Path.Combine(this.q1Bin40, "Telerik.WinControls.dll"));
            var notices = new List<string>();
            string opened = null;

            // Yes opens the upgrade wizard. Its title is captured, and the wizard is then
            // cancelled.
            this.LoadPackage("App", WizardDriver.Answer("Yes", notices), form => opened = form.Text, Click("btnCancel"));

            // The project references 2012.1.321 while 2012.2.615 is installed, which triggers the
            // offer.
            Assert.Equal(new[] { "RadControls for WinForms: Projects of this solution use an older version of RadControls for WinForms than the installed 2012.2.615.\n\nDo you want to upgrade them with the Upgrade Wizard?" }, notices);
            Assert.Equal("Solution Upgrade Wizard", opened);
        }

        private static RegistryKey ToolboxInstaller(string version)
        {
            // CreateSubKey opens the key, creating it if needed. Callers dispose it.
            return Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\VisualStudio\" + version + @"\ToolboxControlsInstaller");
        }

        /// <summary>
        /// The suite's assemblies registered for the toolbox of the Visual Studio version, by name and version.
        /// </summary>
        private static IEnumerable<string> ToolboxKeys(string version)
        {
            using (RegistryKey installer = ToolboxInstaller(version))
            {
                // Takes the name and version parts of each key name. For example,
                // "Telerik.WinControls, Version=2012.2.615.40, Culture=neutral, …" becomes
                // "telerik.wincontrols, version=2012.2.615.40", keeping the space after the comma.
                // ToArray runs before the key is disposed.
                return installer.GetSubKeyNames().Select(name => string.Join(",", name.ToLowerInvariant().Split(',').Take(2))).Where(name => name.StartsWith("telerik.wincontrols")).OrderBy(name => name).ToArray();
            }
        }

        /// <summary>
        /// Removes the suite's toolbox registrations and tab of the Visual Studio version.
        /// </summary>
        private void RemoveToolbox(string version)
        {
            using (RegistryKey installer = ToolboxInstaller(version))
            {
                // The prefix matches both the main and the UI assembly keys. GetSubKeyNames
                // returns an array taken before any deletion, so deleting keys does not disturb
                // the loop.
                foreach (string name in installer.GetSubKeyNames().Where(name => name.ToLowerInvariant().StartsWith("telerik.wincontrols")))
                {
                    installer.DeleteSubKeyTree(name);
                }
            }
            ((ToolBox)new StandInDte(this.folder, version).Windows.Item(EnvDTE.Constants.vsWindowKindToolbox).Object).ToolBoxTabs.Item("RadControls 2012 Q2").Delete();
        }
    }
}
