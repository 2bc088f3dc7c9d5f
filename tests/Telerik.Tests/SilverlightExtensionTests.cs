/*
 * Drives the Silverlight package's commands through the base test class. Each test writes one or
 * more project folders with WriteProject and loads the package with one of them selected. It then
 * hands Run a command id and a sequence of form steps that pick a suite version, click buttons or
 * read what a form shows. The assertions read back the project's suite references, registry keys,
 * files or messages. The xapOutputs field feeds ProjectProperties, so a test that changes it must
 * do so before writing the project it should affect. The hard-coded install paths follow the
 * folder layout under InstalledSuites.InstallRoot.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using EnvDTE;
using Microsoft.Win32;
using Microsoft.VisualStudio.Shell.Interop;
using Telerik.Windows.Silverlight.VSX;
using Telerik.Windows.Silverlight.VSX.ProjectConfigurators;
using VisualStudio.StandIn;
using Xunit;
using SilverlightUserSettings = Telerik.Windows.Silverlight.VSX.UserSettings.UserSettings;

namespace Telerik.Tests
{
    /// <summary>
    /// The Silverlight package as Visual Studio loads it, its commands run on Silverlight project
    /// folders made for each test, the wizards driven as a user would. The placeholder suites hold
    /// a Silverlight 4 build of 2012.1.321 and a Silverlight 5 build of 2012.2.615.
    /// </summary>
    public class SilverlightExtensionTests : ExtensionTests
    {
        /// <summary>
        /// Suite versions as the wizards list them. The last version part marks the Silverlight
        /// build: 1040 gives references ending in .1040 and 1050 gives references ending in .1050,
        /// as the assertions after each wizard expect.
        /// </summary>
        private const string Sl4 = "v.2012.1.321.1040";
        private const string Sl5 = "v.2012.2.615.1050";
        /// <summary>
        /// Full assembly names of an older release in both Silverlight builds. Tests pass them to
        /// WriteProject as existing references for Upgrade and the version detection to act on.
        /// </summary>
        private const string Old4 = "Telerik.Windows.Controls, Version=2011.3.1116.1040, Culture=neutral, PublicKeyToken=5803cfa389c90ce7";
        private const string Old5 = "Telerik.Windows.Controls, Version=2011.3.1116.1050, Culture=neutral, PublicKeyToken=5803cfa389c90ce7";
        private const string Old5Input = "Telerik.Windows.Controls.Input, Version=2011.3.1116.1050, Culture=neutral, PublicKeyToken=5803cfa389c90ce7";
        /// <summary>
        /// Binaries of the installed Silverlight 4 build. A project referencing a DLL here is on
        /// 2012.1.321 whatever its own target Silverlight version.
        /// </summary>
        private readonly string sl4Folder = Path.Combine(InstalledSuites.InstallRoot, "RadControlsForSilverlight", "2012.1.321", "Binaries", "Silverlight");
        /// <summary>
        /// Rendered into each project's XapOutputs property. Only the version detection test clears
        /// it, between its WriteProject calls, so only its last project lacks XAP output.
        /// </summary>
        private bool xapOutputs = true;

        protected override IVsPackage CreatePackage()
        {
            return new SilverlightVSXPackage();
        }

        /// <summary>
        /// The type holding the cmdid constants the tests pass to Run.
        /// </summary>
        protected override Type CommandIds
        {
            get { return typeof(PkgCmdIDList); }
        }

        /// <summary>
        /// A Silverlight application project's.
        /// </summary>
        protected override string ProjectProperties
        {
            get
            {
                // Two project type GUIDs, the Silverlight framework identifier and the application
                // flag. XapOutputs is lower-cased because bool.ToString gives "True", which
                // becomes "true".
                return "<ProjectTypeGuids>{A1591282-1198-4647-A2B1-27E5FF5F6F3B};{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}</ProjectTypeGuids>"
                    + "<TargetFrameworkIdentifier>Silverlight</TargetFrameworkIdentifier><SilverlightApplication>true</SilverlightApplication>"
                    + "<XapOutputs>" + this.xapOutputs.ToString().ToLowerInvariant() + "</XapOutputs>";
            }
        }

        [Fact]
        public void ConvertGivesTheProjectTheSuiteBuiltForItsSilverlightVersion()
        {
            this.WriteProject("App", "v5.0", "Library");
            // One wizard page: choosing the Silverlight 5 build and clicking Finish must leave
            // exactly one suite reference, to the 1050 build.
            this.Run(this.LoadPackage("App"), PkgCmdIDList.cmdidConvertMain, Choose(Sl5), Click("btnFinish"));

            Assert.Equal(new[] { "Telerik.Windows.Controls, Version=2012.2.615.1050" }, this.TelerikReferences("App"));
        }

        [Fact]
        public void ConfigureMovesASilverlight5ProjectOnTheSilverlight4BuildToTheSilverlight5One()
        {
            // The project targets Silverlight 5 but references the Silverlight 4 build's DLL by
            // path, so Configure has to replace that reference rather than add a second one.
            this.WriteProject("App", "v5.0", "Library", Path.Combine(this.sl4Folder, "Telerik.Windows.Controls.dll"));
            this.Run(this.LoadPackage("App"), PkgCmdIDList.cmdidConfigureContext, Choose(Sl5), Click("btnFinish"));

            Assert.Equal(new[] { "Telerik.Windows.Controls, Version=2012.2.615.1050" }, this.TelerikReferences("App"));
        }

        [Fact]
        public void UpgradeMovesTheSilverlight4AndSilverlight5ProjectsThatUseTheSuite()
        {
            // Two projects on the older release, one per Silverlight version, plus one with no
            // suite reference that Upgrade must leave untouched.
            this.WriteProject("Legacy", "v4.0", "Library", Old4);
            this.WriteProject("Current", "v5.0", "Library", Old5, Old5Input);
            this.WriteProject("Plain", "v5.0", "Library");
            var listed = new List<string>();
            // Appends the names on the current page's checked list each time it runs, so the two
            // calls in the step list capture one page each.
            Action<Form> readList = form => listed.AddRange(WizardDriver.Find<CheckedListBox>(form).Items.Cast<string>());

            // Step order: read the first page's list, choose the Silverlight 4 build, click Next,
            // read the second page's list, choose the Silverlight 5 build, then finish.
            this.Run(this.LoadPackage("Current"), PkgCmdIDList.cmdidUpgradeMain, readList, Choose(Sl4), Click("btnNext"), readList, Choose(Sl5), Click("btnFinish"));

            // The Silverlight 4 page lists the 4.0 project, the Silverlight 5 page the 5.0 one.
            Assert.Equal(new[] { "Legacy", "Current" }, listed);
            Assert.Equal(new[] { "Telerik.Windows.Controls, Version=2012.1.321.1040" }, this.TelerikReferences("Legacy"));
            // Both older references of the 5.0 project move to 2012.2.615.1050, the Input assembly
            // included.
            Assert.Equal(new[] { "Telerik.Windows.Controls, Version=2012.2.615.1050", "Telerik.Windows.Controls.Input, Version=2012.2.615.1050" }, this.TelerikReferences("Current"));
            Assert.Empty(this.TelerikReferences("Plain"));
        }

        [Fact]
        public void NewProjectFromTheTemplateReferencesTheChosenSuite()
        {
            // The template path, wizard, project name and target "5.0" go to the base helper. The
            // steps then choose the Silverlight 5 build and finish.
            this.NewProject("Telerik.Windows.Silverlight.VSX/ProjectTemplates/CSharp/SilverlightApplication", new NewProjectWizard(), "NewApp", "5.0", Choose(Sl5), Click("btnFinish"));

            Assert.Equal(new[] { "Telerik.Windows.Controls, Version=2012.2.615.1050" }, this.TelerikReferences("NewApp"));
        }

        [Fact]
        public void ToolboxInstallationRegistersTheChosenVersionWithTheSilverlightMarkerAndItsFolder()
        {
            // One subkey per registered assembly sits under this key. The test counts only subkeys
            // carrying a SilverlightControls value, so entries written by other code are ignored.
            const string Installer = @"SOFTWARE\Microsoft\VisualStudio\10.0\ToolboxControlsInstaller";
            // The default value of this AssemblyFoldersEx entry must point at the chosen build's
            // binaries.
            const string Folders = @"SOFTWARE\Microsoft\Microsoft SDKs\Silverlight\v5.0\AssemblyFoldersEx\RadControls for Silverlight";
            this.WriteProject("App", "v5.0", "Library");
            try
            {
                // Only Next is clicked after choosing the version, and the registration asserted
                // below is expected from that alone.
                this.Run(this.LoadPackage("App"), PkgCmdIDList.cmdidConfigureToolbox, Choose(Sl5), Click("btnNext"));

                using (RegistryKey installer = Registry.CurrentUser.OpenSubKey(Installer))
                {
                    // Keeps subkeys whose SilverlightControls value equals the string "1". A
                    // marker stored as a number would not match this comparison.
                    string[] names = installer.GetSubKeyNames().Where(name => "1".Equals(installer.OpenSubKey(name).GetValue("SilverlightControls"))).ToArray();
                    // Subkey names are full assembly names, and only the name and version parts
                    // are compared, lower-cased and sorted. For example,
                    // "Telerik.Windows.Controls, Version=2012.2.615.1050, Culture=neutral, ..."
                    // becomes "telerik.windows.controls, version=2012.2.615.1050".
                    Assert.Equal(new[] { "telerik.windows.controls, version=2012.2.615.1050", "telerik.windows.controls.input, version=2012.2.615.1050" },
                        names.Select(name => string.Join(",", name.ToLowerInvariant().Split(',').Take(2))).OrderBy(name => name));
                }
                // GetValue(string.Empty) reads the key's default value.
                Assert.Equal(Path.Combine(InstalledSuites.InstallRoot, "RadControlsForSilverlight", "2012.2.615", "Binaries", "Silverlight"), Registry.CurrentUser.OpenSubKey(Folders).GetValue(string.Empty));
            }
            finally
            {
                // Cleanup runs even when an assertion fails. It removes every subkey with any
                // SilverlightControls value, which is wider than the "1" filter above.
                using (RegistryKey installer = Registry.CurrentUser.OpenSubKey(Installer, true))
                {
                    foreach (string name in installer.GetSubKeyNames().Where(name => installer.OpenSubKey(name).GetValue("SilverlightControls") != null))
                    {
                        installer.DeleteSubKeyTree(name);
                    }
                }
                // Passing false means no error if the folders key was never written. The toolbox
                // tab the wizard added is then deleted so later tests start without it.
                Registry.CurrentUser.DeleteSubKeyTree(Folders, false);
                ((ToolBox)new StandInDte(this.folder).Windows.Item(EnvDTE.Constants.vsWindowKindToolbox).Object).ToolBoxTabs.Item("RadControls for Silverlight 2012 Q2").Delete();
            }
        }

        [Fact]
        public void ScenarioAddsTheUserControlOfTheChosenNameToTheSelectedFolder()
        {
            this.WriteProject("App", "v5.0", "Library", Old5);
            string project = Path.Combine(this.folder, "App", "App.csproj");
            // The Views folder is declared in the project file and created on disk, so loading
            // "App/Views" selects a folder the project knows.
            File.WriteAllText(project, File.ReadAllText(project).Replace("</ItemGroup>", "<Folder Include=\"Views\\\" /></ItemGroup>"));
            string views = Directory.CreateDirectory(Path.Combine(this.folder, "App", "Views")).FullName;

            // Steps: pass the first page, type OrdersView into the Name box, then finish.
            this.Run(this.LoadPackage("App/Views"), PkgCmdIDList.cmdidCreateScenarioContext, Click("btnNext"), Type("Name", "OrdersView"), Click("btnFinish"));

            XDocument file = XDocument.Load(project);
            // The new files must appear as one Page item and one Compile item under Views. They
            // are looked up in the project file's own XML namespace.
            Assert.Equal(new[] { @"Views\OrdersView.xaml" }, file.Descendants(file.Root.Name.Namespace + "Page").Select(item => (string)item.Attribute("Include")));
            Assert.Equal(new[] { @"Views\OrdersView.xaml.cs" }, file.Descendants(file.Root.Name.Namespace + "Compile").Select(item => (string)item.Attribute("Include")));
            // The class is App.OrdersView, not App.Views.OrdersView, so the generated namespace
            // does not follow the folder.
            Assert.Contains("x:Class=\"App.OrdersView\"", File.ReadAllText(Path.Combine(views, "OrdersView.xaml")));
            Assert.Contains("public partial class OrdersView : UserControl", File.ReadAllText(Path.Combine(views, "OrdersView.xaml.cs")));
        }

        [Fact]
        public void LoadTellsOfANewerVersionTheUpdateServiceKnows()
        {
            this.WriteProject("App", "v5.0", "Library");
            var notices = new List<string>();

            // Serves 2012.3.1017 under product code RCSL with checks allowed and none made yet.
            // Disposing clears the service address before the assertions.
            using (UpdateCheckTests.ServeLatestVersion(this.folder, "2012.3.1017", new SilverlightUserSettings(), "RCSL"))
            {
                // Loading the package alone triggers the check. The message box is answered OK and
                // its text is recorded.
                this.LoadPackage("App", WizardDriver.Answer("OK", notices));
            }

            // The installed version reported is the newest installed Silverlight suite,
            // 2012.2.615, not the project's reference.
            Assert.Equal(new[] { "RadControls for Silverlight: RadControls for Silverlight 2012.3.1017 is available. The installed version is 2012.2.615." }, notices);
        }

        [Fact]
        public void TheSilverlightVersionOfTheSuiteInUseIsReadFromItsAssemblyVersion()
        {
            this.WriteProject("Sl4", "v4.0", "Library", Old4);
            // Version part 1030 marks a Silverlight 3 build. NoXap is written only after
            // xapOutputs is cleared.
            this.WriteProject("Sl3", "v4.0", "Library", "Telerik.Windows.Controls, Version=2010.1.603.1030, Culture=neutral, PublicKeyToken=5803cfa389c90ce7");
            this.xapOutputs = false;
            this.WriteProject("NoXap", "v4.0", "Library", Old4);

            // A project using the suite gets Configure, Upgrade and Create Scenario but no
            // Convert.
            Assert.Equal("ConfigureMain ConfigureContext UpgradeMain UpgradeContext CreateScenarioMain CreateScenarioContext ConfigureToolbox", this.VisibleCommands("Sl4"));
            // A Silverlight 3 build doesn't count as using the suite.
            Assert.Equal("ConvertMain ConvertContext ConfigureToolbox", this.VisibleCommands("Sl3"));
            // Without XAP output, only the toolbox command is offered, even though the project
            // references the suite.
            Assert.Equal("ConfigureToolbox", this.VisibleCommands("NoXap"));
        }

        [Fact]
        public void ConfigureWarnsWhenTheNewestInstalledVersionIsNotBuiltForTheProjectsSilverlightVersion()
        {
            // Sl4 is on the Silverlight 4 build. Sl5 is on the Silverlight 5 build of the newest
            // install, 2012.2.615.
            this.WriteProject("Sl4", "v4.0", "Library", Path.Combine(this.sl4Folder, "Telerik.Windows.Controls.dll"));
            this.WriteProject("Sl5", "v5.0", "Library", Path.Combine(InstalledSuites.InstallRoot, "RadControlsForSilverlight", "2012.2.615", "Binaries", "Silverlight", "Telerik.Windows.Controls.dll"));
            string sl4Warning = null, sl5Warning = null;

            // Each run reads the checker's text on the wizard's first page, then cancels.
            this.Run(this.LoadPackage("Sl4"), PkgCmdIDList.cmdidConfigureMain, form => sl4Warning = Warning(form), Click("btnCancel"));
            this.Run(this.LoadPackage("Sl5"), PkgCmdIDList.cmdidConfigureMain, form => sl5Warning = Warning(form), Click("btnCancel"));

            Assert.Equal("A newer version of RadControls for Silverlight (2012.2.615) was detected on the machine, which is not compatible with the listed projects."
                + " If you would like to take advantage of the latest version available, please change your projects' Target Silverlight Version to Silverlight 5.0.", sl4Warning);
            // Empty text means the checker raised no warning.
            Assert.Equal(string.Empty, sl5Warning);
        }

        [Fact]
        public void OnVisualStudio9TheWizardsNeedTheSilverlight3Tools()
        {
            // The tools check reads this value. The test writes it only for the second run and
            // removes it in finally.
            const string Tools = @"SOFTWARE\Microsoft\Microsoft SDKs\Silverlight\v3.0\Install Path";
            this.WriteProject("App", "v4.0", "Library");
            // Makes the loaded package see Visual Studio 9.0. It is set before LoadPackage.
            this.visualStudioVersion = "9.0";
            StandInMenuCommandService commands = this.LoadPackage("App");
            var notices = new List<string>();
            string opened = null;

            // First run, without the tools key: Convert only shows the message, which is answered
            // OK.
            this.Run(commands, PkgCmdIDList.cmdidConvertMain, WizardDriver.Answer("OK", notices));
            using (RegistryKey tools = Registry.LocalMachine.CreateSubKey(Tools))
            {
                tools.SetValue("Install Path", this.folder);
            }
            try
            {
                // Second run on the same loaded package after the key is written: the wizard
                // opens, its title is recorded and it is cancelled.
                this.Run(commands, PkgCmdIDList.cmdidConvertMain, form => opened = form.Text, Click("btnCancel"));
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(Tools);
            }

            Assert.Equal(new[] { "Telerik Visual Studio Extensions for Silverlight: You need to install the Silverlight 3 Tools before creating a Telerik Silverlight project" }, notices);
            Assert.Equal("Project Configuration Wizard", opened);
        }

        /// <summary>
        /// The target framework checker's text, empty when it warns of nothing.
        /// </summary>
        private static string Warning(Form form)
        {
            // The label is found by its runtime type name, and its text is read from its first
            // child control, so the checker's layout must keep that child first.
            return WizardDriver.Find<Control>(form, control => control.GetType().Name == "TextLabelUI").Controls[0].Text;
        }
    }
}
