using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.TemplateWizard;
using VisualStudio.StandIn;
using Xunit;

namespace Telerik.Tests
{
    /// <summary>
    /// An extension's package as Visual Studio loads it, its commands run on project folders made
    /// for each test, the wizards driven as a user would.
    /// </summary>
    public abstract class ExtensionTests : IDisposable
    {
        protected readonly string folder = Path.Combine(Path.GetTempPath(), "ExtensionTests", Guid.NewGuid().ToString("N"));
        protected string visualStudioVersion = "10.0";

        /// <summary>
        /// The host the package was last loaded in.
        /// </summary>
        protected StandInDte dte;

        public void Dispose()
        {
            if (Directory.Exists(this.folder))
            {
                Directory.Delete(this.folder, true);
            }
        }

        protected abstract IVsPackage CreatePackage();

        /// <summary>
        /// The package's command id list.
        /// </summary>
        protected abstract Type CommandIds { get; }

        /// <summary>
        /// MSBuild properties the product's projects have besides the plain ones.
        /// </summary>
        protected virtual string ProjectProperties
        {
            get { return string.Empty; }
        }

        protected static Action<Form> Click(string button)
        {
            return form => WizardDriver.Click(form, button);
        }

        protected static void Check(Form form, string item)
        {
            CheckedListBox list = WizardDriver.Find<CheckedListBox>(form);
            list.SetItemChecked(list.Items.IndexOf(item), true);
        }

        /// <summary>
        /// Picks the item scenario library's category.
        /// </summary>
        protected static Action<Form> Scenario(string category)
        {
            return form =>
            {
                TreeView tree = WizardDriver.Find<TreeView>(form);
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(node => node.Text == category);
            };
        }

        protected static Action<Form> Choose(string text)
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
        protected static Action<Form> Type(string label, string text)
        {
            return form => WizardDriver.Find<TextBox>(form, box => box.Parent.Controls.Cast<Control>().Any(control => control.Text.StartsWith(label))).Text = text;
        }

        /// <summary>
        /// Sets the check box whose field is labelled so.
        /// </summary>
        protected static Action<Form> Tick(string label, bool value)
        {
            return form => WizardDriver.Find<CheckBox>(form, box => box.Parent.Controls.Cast<Control>().Any(control => control.Text == label)).Checked = value;
        }

        protected void Run(StandInMenuCommandService commands, int commandId, params Action<Form>[] steps)
        {
            using (var driver = new WizardDriver(steps))
            {
                commands.Commands.Single(command => command.CommandID.ID == commandId).Invoke();
                Assert.Null(driver.Error);
            }
        }

        /// <summary>
        /// Creates a project from the product's template (a folder below the tests' output) through
        /// its new-project wizard, driven by the steps, in a host of the test's folder that later
        /// calls reuse; returns the project, or null when the wizard cancelled.
        /// </summary>
        protected EnvDTE.Project NewProject(string template, IWizard wizard, string name, string targetFramework, params Action<Form>[] steps)
        {
            Directory.CreateDirectory(this.folder);
            this.dte = this.dte ?? new StandInDte(this.folder, this.visualStudioVersion);
            using (var driver = new WizardDriver(steps))
            {
                EnvDTE.Project project = TemplateEngine.CreateProject(this.dte, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, template), name, wizard, targetFramework);
                Assert.Null(driver.Error);
                return project;
            }
        }

        /// <summary>
        /// Loads the package as Visual Studio does, answering what it shows at load with the given
        /// steps; by default it declines the upgrade notice a solution on an older suite brings.
        /// </summary>
        protected StandInMenuCommandService LoadPackage(string selectedProject, params Action<Form>[] answers)
        {
            this.dte = new StandInDte(this.folder, this.visualStudioVersion);
            var commands = new StandInMenuCommandService();
            this.dte.Services.Add(commands, typeof(IMenuCommandService));
            this.dte.Select(selectedProject);
            using (var driver = new WizardDriver(answers.Length > 0 ? answers : new[] { WizardDriver.Answer("No") }))
            {
                this.CreatePackage().SetSite(this.dte.Services);
                Assert.Null(driver.Error);
            }
            return commands;
        }

        /// <summary>
        /// The commands offered for the project, by their ids' names less "cmdid".
        /// </summary>
        protected string VisibleCommands(string selectedProject)
        {
            var names = this.CommandIds.GetFields(BindingFlags.Public | BindingFlags.Static).Where(field => field.IsLiteral)
                .ToDictionary(field => (int)field.GetValue(null), field => field.Name.Substring("cmdid".Length));
            return string.Join(" ", this.LoadPackage(selectedProject).Commands
                .Where(command => command.OleStatus != 0 && command.Visible && command.Enabled)
                .Select(command => names[command.CommandID.ID]));
        }

        protected IEnumerable<string> TelerikReferences(string project)
        {
            XDocument file = XDocument.Load(Path.Combine(this.folder, project, project + ".csproj"));
            return file.Descendants(file.Root.Name.Namespace + "Reference")
                .Select(reference => (string)reference.Attribute("Include"))
                .Where(include => include.StartsWith("Telerik"))
                .Select(include => string.Join(",", include.Split(',').Take(2)))
                .OrderBy(include => include)
                .ToArray();
        }

        protected void WriteProject(string name, string framework, string outputType, params string[] references)
        {
            string items = string.Concat(references.Select(reference => File.Exists(reference)
                ? "<Reference Include=\"" + Path.GetFileNameWithoutExtension(reference) + "\"><HintPath>" + reference + "</HintPath></Reference>"
                : "<Reference Include=\"" + reference + "\" />"));
            Directory.CreateDirectory(Path.Combine(this.folder, name));
            File.WriteAllText(Path.Combine(this.folder, name, name + ".csproj"),
                "<Project ToolsVersion=\"4.0\" xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\"><PropertyGroup><OutputType>" + outputType
                + "</OutputType><RootNamespace>" + name + "</RootNamespace><AssemblyName>" + name + "</AssemblyName><TargetFrameworkVersion>" + framework
                + "</TargetFrameworkVersion>" + this.ProjectProperties + "</PropertyGroup><ItemGroup><Reference Include=\"System\" /><Reference Include=\"System.Windows.Forms\" />" + items
                + "</ItemGroup></Project>");
        }
    }
}
