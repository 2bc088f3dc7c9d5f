using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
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
    public class WinFormsExtensionTests : IDisposable
    {
        private const string Licensed40 = "v.2012.2.615.40 (Release)";
        private readonly string folder = Path.Combine(Path.GetTempPath(), "WinFormsExtensionTests", Guid.NewGuid().ToString("N"));
        private readonly string q1Bin40 = Path.Combine(InstalledSuites.InstallRoot, "RadControlsForWinForms", "2012.1.321", "Bin40");

        public void Dispose()
        {
            Directory.Delete(this.folder, true);
        }

        [Fact]
        public void ConvertGivesTheProjectTheChosenSuitesMainReference()
        {
            this.WriteProject("App", "v4.0", "WinExe");
            StandInMenuCommandService commands = this.LoadPackage("App");

            this.Run(commands, PkgCmdIDList.cmdidConvertMain, Choose(Licensed40), Click("btnFinish"));

            Assert.Equal(new[] { "Telerik.WinControls, Version=2012.2.615.40" }, this.TelerikReferences("App"));
        }

        [Fact]
        public void ConfigureMovesTheProjectToTheChosenVersionWithTheSuiteAssembliesItUses()
        {
            this.WriteProject("App", "v4.0", "WinExe", Path.Combine(this.q1Bin40, "Telerik.WinControls.dll"), Path.Combine(this.q1Bin40, "Telerik.WinControls.UI.dll"));
            StandInMenuCommandService commands = this.LoadPackage("App");

            string preselected = null;
            this.Run(commands, PkgCmdIDList.cmdidConfigureContext, form => preselected = WizardDriver.Find<ComboBox>(form).Text, Choose(Licensed40), Click("btnFinish"));

            // The wizard opens on the version the project uses.
            Assert.Contains("v.2012.1.321.40", preselected);
            Assert.Equal(new[] { "Telerik.WinControls, Version=2012.2.615.40", "Telerik.WinControls.UI, Version=2012.2.615.40" }, this.TelerikReferences("App"));
        }

        [Fact]
        public void UpgradeMovesTheProjectsOfEachFrameworkGroupThatUseTheSuite()
        {
            this.WriteProject("Legacy", "v2.0", "WinExe", "Telerik.WinControls, Version=2011.3.1115.20, Culture=neutral, PublicKeyToken=5bb2a467cbec794e");
            this.WriteProject("Current", "v4.0", "WinExe", Path.Combine(this.q1Bin40, "Telerik.WinControls.dll"), Path.Combine(this.q1Bin40, "Telerik.WinControls.UI.dll"));
            this.WriteProject("Plain", "v4.0", "WinExe");
            StandInMenuCommandService commands = this.LoadPackage("Current");

            var listed = new List<string>();
            Action<Form> readList = form => listed.AddRange(WizardDriver.Find<CheckedListBox>(form).Items.Cast<string>());
            this.Run(commands, PkgCmdIDList.cmdidUpgradeMain, readList, Click("btnNext"), readList, Choose(Licensed40), Click("btnFinish"));

            // The Net20 page lists the 2.0 project, the Net40 page the 4.0 one using the suite.
            Assert.Equal(new[] { "Legacy", "Current" }, listed);
            Assert.Equal(new[] { "Telerik.WinControls, Version=2012.2.615.20" }, this.TelerikReferences("Legacy"));
            Assert.Equal(new[] { "Telerik.WinControls, Version=2012.2.615.40", "Telerik.WinControls.UI, Version=2012.2.615.40" }, this.TelerikReferences("Current"));
            Assert.Empty(this.TelerikReferences("Plain"));
        }

        [Fact]
        public void NewProjectFromTheTemplateReferencesTheChosenSuiteAndACancelledOneIsNotCreated()
        {
            Directory.CreateDirectory(this.folder);
            var dte = new StandInDte(this.folder);
            string template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProjectTemplates", "CSharp", "WindowsApplication");

            using (var driver = new WizardDriver(Choose(Licensed40), Click("btnFinish")))
            {
                TemplateEngine.CreateProject(dte, template, "NewApp", new NewProjectWizard(), "4.0");
                Assert.Null(driver.Error);
            }
            using (var driver = new WizardDriver(Click("btnCancel")))
            {
                Assert.Null(TemplateEngine.CreateProject(dte, template, "Cancelled", new NewProjectWizard(), "4.0"));
                Assert.Null(driver.Error);
            }

            Assert.Equal(new[] { "Telerik.WinControls, Version=2012.2.615.40" }, this.TelerikReferences("NewApp"));
            Assert.False(Directory.Exists(Path.Combine(this.folder, "Cancelled")));
        }

        [Fact]
        public void ScenarioAddsItsFilesWithTheChosenValuesToTheSelectedFolder()
        {
            this.WriteProject("App", "v4.0", "WinExe", Path.Combine(this.q1Bin40, "Telerik.WinControls.dll"));
            string project = Path.Combine(this.folder, "App", "App.csproj");
            File.WriteAllText(project, File.ReadAllText(project).Replace("</ItemGroup>", "<Folder Include=\"Forms\\\" /></ItemGroup>"));
            string forms = Directory.CreateDirectory(Path.Combine(this.folder, "App", "Forms")).FullName;
            StandInMenuCommandService commands = this.LoadPackage("App/Forms");

            this.Run(commands, PkgCmdIDList.cmdidCreateScenarioContext, Click("btnNext"),
                Type("Name", "OrdersForm"), Type("Title", "Orders"),
                Click("btnFinish"));

            XDocument file = XDocument.Load(project);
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

            Assert.Equal("ConvertMain ConvertContext", this.VisibleCommands("Plain"));
            Assert.Equal("ConfigureMain ConfigureContext UpgradeMain UpgradeContext CreateScenarioMain CreateScenarioContext", this.VisibleCommands("Enabled"));
            Assert.Equal(string.Empty, this.VisibleCommands("Library"));
        }

        [Fact]
        public void CancelLeavesTheProjectAsItWas()
        {
            this.WriteProject("App", "v4.0", "WinExe", Path.Combine(this.q1Bin40, "Telerik.WinControls.dll"));
            string before = File.ReadAllText(Path.Combine(this.folder, "App", "App.csproj"));
            StandInMenuCommandService commands = this.LoadPackage("App");

            this.Run(commands, PkgCmdIDList.cmdidConfigureMain, Choose(Licensed40), Click("btnCancel"));

            Assert.Equal(before, File.ReadAllText(Path.Combine(this.folder, "App", "App.csproj")));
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

        private void Run(StandInMenuCommandService commands, int commandId, params Action<Form>[] steps)
        {
            using (var driver = new WizardDriver(steps))
            {
                commands.FindCommand(new CommandID(PkgCmdIDList.CommandSet, commandId)).Invoke();
                Assert.Null(driver.Error);
            }
        }

        private StandInMenuCommandService LoadPackage(string selectedProject)
        {
            var dte = new StandInDte(this.folder);
            var commands = new StandInMenuCommandService();
            dte.Services.Add(commands, typeof(IMenuCommandService));
            dte.Select(selectedProject);
            Assert.Equal(0, ((IVsPackage)new WinControlsVSXPackage()).SetSite(dte.Services));
            return commands;
        }

        private string VisibleCommands(string selectedProject)
        {
            var names = new Dictionary<int, string>
            {
                { PkgCmdIDList.cmdidConvertMain, "ConvertMain" }, { PkgCmdIDList.cmdidConvertContext, "ConvertContext" },
                { PkgCmdIDList.cmdidConfigureMain, "ConfigureMain" }, { PkgCmdIDList.cmdidConfigureContext, "ConfigureContext" },
                { PkgCmdIDList.cmdidUpgradeMain, "UpgradeMain" }, { PkgCmdIDList.cmdidUpgradeContext, "UpgradeContext" },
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

        private void WriteProject(string name, string framework, string outputType, params string[] references)
        {
            string items = string.Concat(references.Select(reference => File.Exists(reference)
                ? "<Reference Include=\"" + Path.GetFileNameWithoutExtension(reference) + "\"><HintPath>" + reference + "</HintPath></Reference>"
                : "<Reference Include=\"" + reference + "\" />"));
            Directory.CreateDirectory(Path.Combine(this.folder, name));
            File.WriteAllText(Path.Combine(this.folder, name, name + ".csproj"),
                "<Project ToolsVersion=\"4.0\" xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\"><PropertyGroup><OutputType>" + outputType
                + "</OutputType><RootNamespace>" + name + "</RootNamespace><AssemblyName>" + name + "</AssemblyName><TargetFrameworkVersion>" + framework
                + "</TargetFrameworkVersion></PropertyGroup><ItemGroup><Reference Include=\"System\" /><Reference Include=\"System.Windows.Forms\" />" + items
                + "</ItemGroup></Project>");
        }
    }
}
