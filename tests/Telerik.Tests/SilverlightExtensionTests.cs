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
using OnlineUpdateSettings = Telerik.VSX.Helpers.OnlineUpdateSettings;
using UpdateChecker = Telerik.VSX.Helpers.UpdateChecker;
using Telerik.Windows.Silverlight.VSX;
using Telerik.Windows.Silverlight.VSX.ProjectConfigurators;
using UpdateService.StandIn;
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
    public class SilverlightExtensionTests : IDisposable
    {
        private const string Sl4 = "v.2012.1.321.1040";
        private const string Sl5 = "v.2012.2.615.1050";
        private const string Old4 = "Telerik.Windows.Controls, Version=2011.3.1116.1040, Culture=neutral, PublicKeyToken=5803cfa389c90ce7";
        private const string Old5 = "Telerik.Windows.Controls, Version=2011.3.1116.1050, Culture=neutral, PublicKeyToken=5803cfa389c90ce7";
        private const string Old5Input = "Telerik.Windows.Controls.Input, Version=2011.3.1116.1050, Culture=neutral, PublicKeyToken=5803cfa389c90ce7";
        private readonly string folder = Path.Combine(Path.GetTempPath(), "SilverlightExtensionTests", Guid.NewGuid().ToString("N"));
        private readonly string sl4Folder = Path.Combine(InstalledSuites.InstallRoot, "RadControlsForSilverlight", "2012.1.321", "Binaries", "Silverlight");
        private string visualStudioVersion = "10.0";

        public void Dispose()
        {
            Directory.Delete(this.folder, true);
        }

        [Fact]
        public void ConvertGivesTheProjectTheSuiteBuiltForItsSilverlightVersion()
        {
            this.WriteProject("App", "v5.0", true);
            this.Run(this.LoadPackage("App"), PkgCmdIDList.cmdidConvertMain, Choose(Sl5), Click("btnFinish"));

            Assert.Equal(new[] { "Telerik.Windows.Controls, Version=2012.2.615.1050" }, this.TelerikReferences("App"));
        }

        [Fact]
        public void ConfigureMovesASilverlight5ProjectOnTheSilverlight4BuildToTheSilverlight5One()
        {
            this.WriteProject("App", "v5.0", true, Path.Combine(this.sl4Folder, "Telerik.Windows.Controls.dll"));
            this.Run(this.LoadPackage("App"), PkgCmdIDList.cmdidConfigureContext, Choose(Sl5), Click("btnFinish"));

            Assert.Equal(new[] { "Telerik.Windows.Controls, Version=2012.2.615.1050" }, this.TelerikReferences("App"));
        }

        [Fact]
        public void UpgradeMovesTheSilverlight4AndSilverlight5ProjectsThatUseTheSuite()
        {
            this.WriteProject("Legacy", "v4.0", true, Old4);
            this.WriteProject("Current", "v5.0", true, Old5, Old5Input);
            this.WriteProject("Plain", "v5.0", true);
            var listed = new List<string>();
            Action<Form> readList = form => listed.AddRange(WizardDriver.Find<CheckedListBox>(form).Items.Cast<string>());

            this.Run(this.LoadPackage("Current"), PkgCmdIDList.cmdidUpgradeMain, readList, Choose(Sl4), Click("btnNext"), readList, Choose(Sl5), Click("btnFinish"));

            // The Silverlight 4 page lists the 4.0 project, the Silverlight 5 page the 5.0 one.
            Assert.Equal(new[] { "Legacy", "Current" }, listed);
            Assert.Equal(new[] { "Telerik.Windows.Controls, Version=2012.1.321.1040" }, this.TelerikReferences("Legacy"));
            Assert.Equal(new[] { "Telerik.Windows.Controls, Version=2012.2.615.1050", "Telerik.Windows.Controls.Input, Version=2012.2.615.1050" }, this.TelerikReferences("Current"));
            Assert.Empty(this.TelerikReferences("Plain"));
        }

        [Fact]
        public void NewProjectFromTheTemplateReferencesTheChosenSuite()
        {
            Directory.CreateDirectory(this.folder);
            string template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProjectTemplates", "CSharp", "SilverlightApplication");

            using (var driver = new WizardDriver(Choose(Sl5), Click("btnFinish")))
            {
                TemplateEngine.CreateProject(new StandInDte(this.folder), template, "NewApp", new NewProjectWizard(), "5.0");
                Assert.Null(driver.Error);
            }

            Assert.Equal(new[] { "Telerik.Windows.Controls, Version=2012.2.615.1050" }, this.TelerikReferences("NewApp"));
        }

        [Fact]
        public void ToolboxInstallationRegistersTheChosenVersionWithTheSilverlightMarker()
        {
            const string Installer = @"SOFTWARE\Microsoft\VisualStudio\10.0\ToolboxControlsInstaller";
            const string Tab = "RadControls for Silverlight 2012 Q2";
            this.WriteProject("App", "v5.0", true);
            try
            {
                this.Run(this.LoadPackage("App"), PkgCmdIDList.cmdidConfigureToolbox, Choose(Sl5), Click("btnNext"));

                using (RegistryKey installer = Registry.CurrentUser.OpenSubKey(Installer))
                {
                    string[] names = installer.GetSubKeyNames().Where(name => "1".Equals(installer.OpenSubKey(name).GetValue("SilverlightControls"))).ToArray();
                    Assert.Equal(new[] { "telerik.windows.controls, version=2012.2.615.1050", "telerik.windows.controls.input, version=2012.2.615.1050" },
                        names.Select(name => string.Join(",", name.ToLowerInvariant().Split(',').Take(2))).OrderBy(name => name));
                    Assert.Equal("Telerik Buttons 2012 Q2", installer.OpenSubKey(names[0] + "\\ItemCategories").GetValue("Telerik.Windows.Controls.RadButton"));
                }
                var toolBox = (ToolBox)new StandInDte(this.folder).Windows.Item(EnvDTE.Constants.vsWindowKindToolbox).Object;
                Assert.Equal(new[] { "Telerik.Windows.Controls", "Telerik.Windows.Controls.Input" }, toolBox.ToolBoxTabs.Item(Tab).ToolBoxItems.Cast<ToolBoxItem>().Select(item => item.Name).OrderBy(name => name));
            }
            finally
            {
                using (RegistryKey installer = Registry.CurrentUser.OpenSubKey(Installer, true))
                {
                    foreach (string name in installer.GetSubKeyNames().Where(name => installer.OpenSubKey(name).GetValue("SilverlightControls") != null))
                    {
                        installer.DeleteSubKeyTree(name);
                    }
                }
                Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Microsoft SDKs\Silverlight\v5.0\AssemblyFoldersEx\RadControls for Silverlight", false);
                ((ToolBox)new StandInDte(this.folder).Windows.Item(EnvDTE.Constants.vsWindowKindToolbox).Object).ToolBoxTabs.Item(Tab).Delete();
            }
        }

        [Fact]
        public void ScenarioAddsTheUserControlOfTheChosenNameToTheSelectedFolder()
        {
            this.WriteProject("App", "v5.0", true, Old5);
            string project = Path.Combine(this.folder, "App", "App.csproj");
            File.WriteAllText(project, File.ReadAllText(project).Replace("</ItemGroup>", "<Folder Include=\"Views\\\" /></ItemGroup>"));
            string views = Directory.CreateDirectory(Path.Combine(this.folder, "App", "Views")).FullName;

            this.Run(this.LoadPackage("App/Views"), PkgCmdIDList.cmdidCreateScenarioContext, Click("btnNext"), Type("Name", "OrdersView"), Click("btnFinish"));

            XDocument file = XDocument.Load(project);
            Assert.Equal(new[] { @"Views\OrdersView.xaml" }, file.Descendants(file.Root.Name.Namespace + "Page").Select(item => (string)item.Attribute("Include")));
            Assert.Equal(new[] { @"Views\OrdersView.xaml.cs" }, file.Descendants(file.Root.Name.Namespace + "Compile").Select(item => (string)item.Attribute("Include")));
            Assert.Contains("x:Class=\"App.OrdersView\"", File.ReadAllText(Path.Combine(views, "OrdersView.xaml")));
            Assert.Contains("public partial class OrdersView : UserControl", File.ReadAllText(Path.Combine(views, "OrdersView.xaml.cs")));
        }

        [Fact]
        public void LoadTellsOfANewerVersionTheUpdateServiceKnows()
        {
            this.WriteProject("App", "v5.0", true);
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Telerik"));
            new OnlineUpdateSettings(new SilverlightUserSettings { ShouldCheckForOnlineUpdates = true, PerProductUpdateCheckInterval = 1 }, "RCSL").LastCheckTime = DateTime.MinValue;
            string data = Path.Combine(this.folder, "versions.txt");
            File.WriteAllText(data, "RCSL 2012.3.1017");
            var notices = new List<string>();

            using (var server = new UpdateServer(data))
            {
                Environment.SetEnvironmentVariable(UpdateChecker.ServiceAddressVariable, server.Start(0));
                try
                {
                    this.LoadPackage("App", WizardDriver.Answer("OK", notices));
                }
                finally
                {
                    Environment.SetEnvironmentVariable(UpdateChecker.ServiceAddressVariable, null);
                }
            }

            Assert.Equal(new[] { "RadControls for Silverlight: RadControls for Silverlight 2012.3.1017 is available. The installed version is 2012.2.615." }, notices);
        }

        [Fact]
        public void TheSilverlightVersionOfTheSuiteInUseIsReadFromItsAssemblyVersion()
        {
            this.WriteProject("Sl4", "v4.0", true, Old4);
            this.WriteProject("Sl3", "v4.0", true, "Telerik.Windows.Controls, Version=2010.1.603.1030, Culture=neutral, PublicKeyToken=5803cfa389c90ce7");
            this.WriteProject("NoXap", "v4.0", false, Old4);

            Assert.Equal("ConfigureMain ConfigureContext UpgradeMain UpgradeContext CreateScenarioMain CreateScenarioContext Toolbox", this.VisibleCommands("Sl4"));
            // A Silverlight 3 build doesn't count as using the suite.
            Assert.Equal("ConvertMain ConvertContext Toolbox", this.VisibleCommands("Sl3"));
            Assert.Equal("Toolbox", this.VisibleCommands("NoXap"));
        }

        [Fact]
        public void ConfigureWarnsWhenTheNewestInstalledVersionIsNotBuiltForTheProjectsSilverlightVersion()
        {
            this.WriteProject("Sl4", "v4.0", true, Path.Combine(this.sl4Folder, "Telerik.Windows.Controls.dll"));
            this.WriteProject("Sl5", "v5.0", true, Path.Combine(InstalledSuites.InstallRoot, "RadControlsForSilverlight", "2012.2.615", "Binaries", "Silverlight", "Telerik.Windows.Controls.dll"));
            string sl4Warning = null, sl5Warning = null;

            this.Run(this.LoadPackage("Sl4"), PkgCmdIDList.cmdidConfigureMain, form => sl4Warning = Warning(form), Click("btnCancel"));
            this.Run(this.LoadPackage("Sl5"), PkgCmdIDList.cmdidConfigureMain, form => sl5Warning = Warning(form), Click("btnCancel"));

            Assert.Equal("A newer version of RadControls for Silverlight (2012.2.615) was detected on the machine, which is not compatible with the listed projects."
                + " If you would like to take advantage of the latest version available, please change your projects' Target Silverlight Version to Silverlight 5.0.", sl4Warning);
            Assert.Equal(string.Empty, sl5Warning);
        }

        [Fact]
        public void OnVisualStudio9TheWizardsNeedTheSilverlight3Tools()
        {
            const string Tools = @"SOFTWARE\Microsoft\Microsoft SDKs\Silverlight\v3.0\Install Path";
            this.WriteProject("App", "v4.0", true);
            this.visualStudioVersion = "9.0";
            StandInMenuCommandService commands = this.LoadPackage("App");
            var notices = new List<string>();
            string opened = null;

            this.Run(commands, PkgCmdIDList.cmdidConvertMain, WizardDriver.Answer("OK", notices));
            using (RegistryKey tools = Registry.LocalMachine.CreateSubKey(Tools))
            {
                tools.SetValue("Install Path", this.folder);
            }
            try
            {
                this.Run(commands, PkgCmdIDList.cmdidConvertMain, form => opened = form.Text, Click("btnCancel"));
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(Tools);
            }

            Assert.Equal(new[] { "Telerik Visual Studio Extensions for Silverlight: You need to install the Silverlight 3 Tools before creating a Telerik Silverlight project" }, notices);
            Assert.Equal("Project Configuration Wizard", opened);
        }

        private static Action<Form> Click(string button)
        {
            return form => WizardDriver.Click(form, button);
        }

        private static Action<Form> Choose(string text)
        {
            return form =>
            {
                ComboBox combo = WizardDriver.Find<ComboBox>(form);
                combo.SelectedItem = combo.Items.Cast<object>().Single(item => item.ToString().Contains(text));
            };
        }

        /// <summary>
        /// Types into the text box whose field is labelled so.
        /// </summary>
        private static Action<Form> Type(string label, string text)
        {
            return form => WizardDriver.Find<TextBox>(form, box => box.Parent.Controls.Cast<Control>().Any(control => control.Text.StartsWith(label))).Text = text;
        }

        /// <summary>
        /// The target framework checker's text, empty when it warns of nothing.
        /// </summary>
        private static string Warning(Form form)
        {
            return WizardDriver.Find<Control>(form, control => control.GetType().Name == "TextLabelUI").Controls[0].Text;
        }

        private void Run(StandInMenuCommandService commands, int commandId, params Action<Form>[] steps)
        {
            using (var driver = new WizardDriver(steps))
            {
                commands.FindCommand(new CommandID(PkgCmdIDList.CommandSet, commandId)).Invoke();
                Assert.Null(driver.Error);
            }
        }

        /// <summary>
        /// Loads the package as Visual Studio does, answering what it shows at load with the given
        /// steps.
        /// </summary>
        private StandInMenuCommandService LoadPackage(string selected, params Action<Form>[] answers)
        {
            var dte = new StandInDte(this.folder, this.visualStudioVersion);
            var commands = new StandInMenuCommandService();
            dte.Services.Add(commands, typeof(IMenuCommandService));
            dte.Select(selected);
            using (var driver = new WizardDriver(answers))
            {
                Assert.Equal(0, ((IVsPackage)new SilverlightVSXPackage()).SetSite(dte.Services));
                Assert.Null(driver.Error);
            }
            return commands;
        }

        private string VisibleCommands(string selectedProject)
        {
            var names = new Dictionary<int, string>
            {
                { PkgCmdIDList.cmdidConvertMain, "ConvertMain" }, { PkgCmdIDList.cmdidConvertContext, "ConvertContext" },
                { PkgCmdIDList.cmdidConfigureMain, "ConfigureMain" }, { PkgCmdIDList.cmdidConfigureContext, "ConfigureContext" },
                { PkgCmdIDList.cmdidUpgradeMain, "UpgradeMain" }, { PkgCmdIDList.cmdidUpgradeContext, "UpgradeContext" },
                { PkgCmdIDList.cmdidConfigureToolbox, "Toolbox" },
                { PkgCmdIDList.cmdidCreateScenarioMain, "CreateScenarioMain" }, { PkgCmdIDList.cmdidCreateScenarioContext, "CreateScenarioContext" }
            };
            return string.Join(" ", this.LoadPackage(selectedProject).Commands
                .Where(command => command.OleStatus != 0 && command.Visible && command.Enabled)
                .Select(command => names[command.CommandID.ID]));
        }

        private IEnumerable<string> TelerikReferences(string project)
        {
            XDocument file = XDocument.Load(Path.Combine(this.folder, project, project + ".csproj"));
            return file.Descendants(file.Root.Name.Namespace + "Reference")
                .Select(reference => (string)reference.Attribute("Include"))
                .Where(include => include.StartsWith("Telerik"))
                .Select(include => string.Join(",", include.Split(',').Take(2)))
                .OrderBy(include => include)
                .ToArray();
        }

        /// <summary>
        /// A Silverlight application project of the given Silverlight version; a reference is an
        /// assembly file or an assembly's full name.
        /// </summary>
        private void WriteProject(string name, string silverlightVersion, bool xapOutputs, params string[] references)
        {
            string items = string.Concat(references.Select(reference => File.Exists(reference)
                ? "<Reference Include=\"" + Path.GetFileNameWithoutExtension(reference) + "\"><HintPath>" + reference + "</HintPath></Reference>"
                : "<Reference Include=\"" + reference + "\" />"));
            Directory.CreateDirectory(Path.Combine(this.folder, name));
            File.WriteAllText(Path.Combine(this.folder, name, name + ".csproj"),
                "<Project ToolsVersion=\"4.0\" xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\"><PropertyGroup>"
                + "<ProjectTypeGuids>{A1591282-1198-4647-A2B1-27E5FF5F6F3B};{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}</ProjectTypeGuids><OutputType>Library</OutputType>"
                + "<RootNamespace>" + name + "</RootNamespace><AssemblyName>" + name + "</AssemblyName><TargetFrameworkIdentifier>Silverlight</TargetFrameworkIdentifier>"
                + "<TargetFrameworkVersion>" + silverlightVersion + "</TargetFrameworkVersion><SilverlightApplication>true</SilverlightApplication>"
                + "<XapOutputs>" + xapOutputs.ToString().ToLowerInvariant() + "</XapOutputs></PropertyGroup><ItemGroup><Reference Include=\"System.Windows\" />" + items
                + "</ItemGroup></Project>");
        }
    }
}
