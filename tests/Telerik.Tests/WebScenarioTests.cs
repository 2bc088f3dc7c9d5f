/*
 * Tests of the web package's item scenario wizard, run against web application and web site
 * folders that each test writes on disk. A test writes a project with WriteApplication or
 * WriteSite, loads the package on a folder of it, and runs the scenario command with a script of
 * wizard steps: Scenario, Click and Type from the base class, plus Pick and Enter from here. It
 * then reads back the generated files, the project's Compile and Content items, and web.config.
 * Read, Files, Items and Authentication normalise their output (line endings, '/' separators,
 * ordinal order, unformatted XML), so that the assertions can compare exact strings and arrays.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.VisualStudio.Shell.Interop;
using Telerik.Web.UI.VSX;
using Xunit;

namespace Telerik.Tests
{
    /// <summary>
    /// The web package's item scenarios (Skins, Dialogs, Security) picked and filled in the
    /// scenario wizard on web applications and web sites made for each test.
    /// </summary>
    public class WebScenarioTests : ExtensionTests
    {
        /// <summary>
        /// Folder of the installed web suite's .NET 4.0 assemblies. Projects reference it by path,
        /// and enabled web sites copy from it.
        /// </summary>
        private readonly string bin40 = Path.Combine(InstalledSuites.InstallRoot, "RadControlsForASPNETAJAX", "2012.2.615", "Bin40");

        protected override Type CommandIds
        {
            get { return typeof(PkgCmdIDList); }
        }

        protected override string ProjectProperties
        {
            get { return "<ProjectTypeGuids>{349C5851-65DF-11DA-9384-00065B846F21};{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}</ProjectTypeGuids>"; }
        }

        [Fact]
        public void ScenarioAddsItsPageWithTheChosenValuesToAWebApplication()
        {
            this.WriteApplication("App", "<system.web />", Path.Combine(this.bin40, "Telerik.Web.UI.dll"));

            // The script's steps run in order on the wizard. Type, Pick and Tick find their field
            // by its label text.
            this.Run(this.LoadPackage("App/Pages"), PkgCmdIDList.cmdidCreateScenarioContext, Scenario("Skins"), Click("btnNext"),
                Type("Name:", "Orders"), Pick("Skin:", "Black"), Tick("Load the scripts from the CDN", true), Click("btnFinish"));

            string page = this.Read("App", "Pages", "Orders.aspx");
            Assert.Contains("<%@ Page Language=\"C#\" AutoEventWireup=\"true\" CodeBehind=\"Orders.aspx.cs\" Inherits=\"App.Orders\" %>", page);
            Assert.Contains("<telerik:RadButton ID=\"RadButton1\" runat=\"server\" Skin=\"Black\" Text=\"OK\" />", page);
            Assert.Contains("CdnSettings-TelerikCdn=\"Enabled\"", page);
            // Read turns CRLF into LF, so the expected '\n' matches whatever line endings the
            // generator writes.
            Assert.Contains("namespace App\n{\n    public partial class Orders : Page", this.Read("App", "Pages", "Orders.aspx.cs"));
            // Items sorts ordinally, so the Compile entries come before Content ('m' < 'n'). The
            // application's page, code-behind and designer file must be the project's only such
            // items.
            Assert.Equal(new[] { @"Compile Pages\Orders.aspx.cs", @"Compile Pages\Orders.aspx.designer.cs", @"Content Pages\Orders.aspx" }, this.Items("App"));
        }

        [Fact]
        public void CodeFilesStayBesideTheirPageInAnApplicationAndGoUnderAppCodeInASiteWithoutDesignerFiles()
        {
            this.WriteApplication("App", "<system.web />", Path.Combine(this.bin40, "Telerik.Web.UI.dll"));
            // The second argument writes the site with the suite already in its Bin, so no enable
            // prompt comes up.
            this.WriteSite("Site", true);

            this.Run(this.LoadPackage("App/Pages"), PkgCmdIDList.cmdidCreateScenarioContext, Scenario("Dialogs"), Click("btnNext"),
                Type("Name:", "Messages"), Click("btnNext"), Click("btnFinish"));
            // The web site run switches the language to Visual Basic and clears the radprompt
            // check box. It then types a title containing quotes on the next page.
            this.Run(this.LoadPackage("Site/Pages"), PkgCmdIDList.cmdidCreateScenarioContext, Scenario("Dialogs"), Click("btnNext"),
                Type("Name:", "Messages"), Pick("Language:", "Visual Basic"), form => WizardDriver.Find<CheckBox>(form, box => box.Text == "radprompt").Checked = false, Click("btnNext"),
                Enter("txtAlertTitle", "Say \"hi\""), Click("btnFinish"));

            // Files drops Bin/ and web.config and sorts ordinally. "Pages/Messages.aspx" precedes
            // its ".cs" (a prefix sorts first), and "MessagesDialogs.cs" sorts after
            // "Messages.aspx.designer.cs" because '.' < 'D'.
            Assert.Equal(new[] { "Pages/Messages.aspx", "Pages/Messages.aspx.cs", "Pages/Messages.aspx.designer.cs", "Pages/MessagesDialogs.cs" }, this.Files("App"));
            // The site has no designer file, and its dialogs class goes under App_Code, which
            // sorts before Pages ('A' < 'P').
            Assert.Equal(new[] { "App_Code/MessagesDialogs.vb", "Pages/Messages.aspx", "Pages/Messages.aspx.vb" }, this.Files("Site"));
            Assert.Contains("CodeFile=\"Messages.aspx.vb\" Inherits=\"Messages\"", this.Read("Site", "Pages", "Messages.aspx"));
            Assert.Contains("ConfirmButton.OnClientClick = MessagesDialogs.Confirm()", this.Read("Site", "Pages", "Messages.aspx.vb"));
            string dialogs = this.Read("Site", "App_Code", "MessagesDialogs.vb");
            // The title Say "hi" is escaped twice. It first becomes the JavaScript literal "Say
            // \"hi\"", and then every quote of that is doubled for the VB string. This gives ""Say
            // \""hi\"""" inside Return "…".
            Assert.Contains("Return \"radalert(\"\"This is a radalert Dialog!\"\", 330, 180, \"\"Say \\\"\"hi\\\"\"\"\"); return false;\"", dialogs);
            // The cleared radprompt box must leave no prompt code in the dialogs class.
            Assert.DoesNotContain("Prompt", dialogs);
        }

        [Fact]
        public void SkinListIsReadFromTheSkinAssembliesTheProjectReferences()
        {
            this.WriteApplication("Plain", "<system.web />", Path.Combine(this.bin40, "Telerik.Web.UI.dll"));
            // This project differs from Plain only by the extra skins assembly reference. The two
            // lists below show how the skin choices follow the referenced assemblies.
            this.WriteApplication("Skinned", "<system.web />", Path.Combine(this.bin40, "Telerik.Web.UI.dll"), Path.Combine(this.bin40, "Telerik.Web.UI.Skins.dll"));
            string[] plain = null, skinned = null;

            // Choices copies the combo box's items before Cancel closes the wizard. The wizard is
            // cancelled, so nothing is written.
            this.Run(this.LoadPackage("Plain/Pages"), PkgCmdIDList.cmdidCreateScenarioContext, Scenario("Skins"), Click("btnNext"), form => plain = Choices(form, "Skin:"), Click("btnCancel"));
            this.Run(this.LoadPackage("Skinned/Pages"), PkgCmdIDList.cmdidCreateScenarioContext, Scenario("Skins"), Click("btnNext"), form => skinned = Choices(form, "Skin:"), Click("btnCancel"));

            Assert.Equal(new[] { "(the site's default skin)", "Black", "Default" }, plain);
            // The list begins with the default-skin entry. The skins assembly adds Office2007 and
            // Vista to the two skins that the main assembly offers.
            Assert.Equal(new[] { "(the site's default skin)", "Black", "Default", "Office2007", "Vista" }, skinned);
        }

        [Fact]
        public void SiteLoginReplacesTheAuthenticationWithFormsOnesOfTheAdministrator()
        {
            this.WriteApplication("App", "<system.web><authentication mode=\"Windows\" /></system.web>", Path.Combine(this.bin40, "Telerik.Web.UI.dll"));
            this.WriteSite("Site", true);
            // The same steps are reused for both projects. The password holds '<' to check that it
            // is escaped when written into web.config.
            Action<Form>[] login = { Scenario("Security"), Click("btnNext"), Enter("txtUsername", "admin"), Enter("txtPassword", "p<w"), Enter("txtConfirmPassword", "p<w"), Click("btnFinish") };

            // The application is loaded on its Pages folder, and the site on its root.
            this.Run(this.LoadPackage("App/Pages"), PkgCmdIDList.cmdidCreateScenarioContext, login);
            this.Run(this.LoadPackage("Site"), PkgCmdIDList.cmdidCreateScenarioContext, login);

            // The page the login leads to is the one added, in the folder selected.
            Assert.Equal("<authentication mode=\"Forms\"><forms defaultUrl=\"Pages/LoginRadWindow.aspx\" protection=\"All\" timeout=\"20\"><credentials passwordFormat=\"Clear\"><user name=\"admin\" password=\"p&lt;w\" /></credentials></forms></authentication>",
                Authentication("App"));
            // Loaded on the site root, the page sits at the root, so defaultUrl carries no folder.
            Assert.Contains("defaultUrl=\"LoginRadWindow.aspx\"", Authentication("Site"));
            // In a web site the code file stays beside its page rather than going under App_Code.
            Assert.True(File.Exists(Path.Combine(this.folder, "Site", "LoginRadWindow.aspx.cs")));
        }

        [Fact]
        public void SiteLoginWithItsFieldsEmptiedAgainLeavesTheAuthenticationAsItIs()
        {
            this.WriteApplication("App", "<system.web><authentication mode=\"Windows\" /></system.web>", Path.Combine(this.bin40, "Telerik.Web.UI.dll"));

            // The user name is typed and then emptied again before Finish.
            this.Run(this.LoadPackage("App/Pages"), PkgCmdIDList.cmdidCreateScenarioContext, Scenario("Security"), Click("btnNext"),
                Enter("txtUsername", "a"), Enter("txtUsername", string.Empty), Click("btnFinish"));

            // An emptied login leaves the existing Windows authentication unchanged.
            Assert.Equal("<authentication mode=\"Windows\" />", Authentication("App"));
            // The login page is still added even though web.config is untouched.
            Assert.True(File.Exists(Path.Combine(this.folder, "App", "Pages", "LoginRadWindow.aspx")));
        }

        [Fact]
        public void ProjectNotYetEnabledIsEnabledFirst()
        {
            this.WriteSite("Site", false);

            // The site starts without the suite, so the package first asks whether to enable it,
            // and the answer is Yes. No name is typed, so the page gets the scenario's default
            // name.
            this.Run(this.LoadPackage("Site/Pages"), PkgCmdIDList.cmdidCreateScenarioContext, WizardDriver.Answer("Yes"), Scenario("Skins"), Click("btnNext"), Click("btnFinish"));

            // Enabling copied the suite into Bin and registered its assembly as a controls entry
            // in web.config. Single requires exactly one controls element.
            Assert.True(File.Exists(Path.Combine(this.folder, "Site", "Bin", "Telerik.Web.UI.dll")));
            Assert.Equal("Telerik.Web.UI", XDocument.Load(Path.Combine(this.folder, "Site", "web.config")).Descendants("controls").Single().Element("add").Attribute("assembly").Value);
            Assert.True(File.Exists(Path.Combine(this.folder, "Site", "Pages", "SkinnedPage.aspx")));
        }

        protected override IVsPackage CreatePackage()
        {
            return new WebUIVSXPackage();
        }

        /// <summary>
        /// Opens the scenario category in the selector's tree; its one scenario is then selected.
        /// </summary>
        private static ComboBox Combo(Form form, string label)
        {
            // Finds the combo box whose parent also holds a control with exactly this text, that
            // is, the field's label. It does not open anything in the selector.
            return WizardDriver.Find<ComboBox>(form, combo => combo.Parent.Controls.Cast<Control>().Any(control => control.Text == label));
        }

        private static string[] Choices(Form form, string label)
        {
            // Item strings in the combo box's own order, including the leading default entry.
            return Combo(form, label).Items.Cast<object>().Select(item => item.ToString()).ToArray();
        }

        /// <summary>
        /// Chooses the item of the combo box whose field is labelled so.
        /// </summary>
        private static Action<Form> Pick(string label, string text)
        {
            return form =>
            {
                ComboBox combo = Combo(form, label);
                // Single fails the test when no item, or more than one item, shows the text.
                // Without it, a missing choice would leave the old selection in place.
                combo.SelectedItem = combo.Items.Cast<object>().Single(item => item.ToString() == text);
            };
        }

        /// <summary>
        /// Types into the text box of the name.
        /// </summary>
        private static Action<Form> Enter(string name, string text)
        {
            // Unlike Pick and Type, this matches the text box by its control Name, not by a label.
            return form => WizardDriver.Find<TextBox>(form, box => box.Name == name).Text = text;
        }

        private string Authentication(string project)
        {
            // Single requires exactly one authentication element in web.config, so a scenario that
            // added a second one would fail here.
            XElement authentication = XDocument.Load(Path.Combine(this.folder, project, "web.config")).Descendants("authentication").Single();
            return authentication.ToString(SaveOptions.DisableFormatting);
        }

        private string Read(string project, params string[] path)
        {
            // Path segments are joined under the project folder.
            return File.ReadAllText(Path.Combine(this.folder, project, Path.Combine(path))).Replace("\r\n", "\n");
        }

        /// <summary>
        /// The files a scenario added: those of the project folder but the project's own.
        /// </summary>
        private string[] Files(string project)
        {
            // The trailing separator makes Substring(root.Length) return paths without a leading
            // separator. For example, …\App\Pages\Messages.aspx becomes "Pages/Messages.aspx".
            string root = Path.Combine(this.folder, project) + Path.DirectorySeparatorChar;
            // Separators become '/' so that the "Bin/" filter and the expected arrays do not
            // depend on the platform. A web site has no .csproj, so that filter only matters for
            // applications.
            return Directory.GetFiles(root, "*", SearchOption.AllDirectories).Select(file => file.Substring(root.Length).Replace(Path.DirectorySeparatorChar, '/'))
                .Where(file => !file.StartsWith("Bin/") && file != "web.config" && file != project + ".csproj")
                .OrderBy(file => file, StringComparer.Ordinal).ToArray();
        }

        /// <summary>
        /// The project file's items as "Kind path".
        /// </summary>
        private string[] Items(string project)
        {
            XDocument file = XDocument.Load(Path.Combine(this.folder, project, project + ".csproj"));
            // Matching on LocalName ignores the MSBuild XML namespace. A missing Include attribute
            // gives an empty path after the kind.
            return file.Descendants().Where(item => item.Name.LocalName == "Compile" || item.Name.LocalName == "Content")
                .Select(item => item.Name.LocalName + " " + (string)item.Attribute("Include")).OrderBy(item => item, StringComparer.Ordinal).ToArray();
        }

        /// <summary>
        /// A web application with a Pages folder and a web.config of the sections.
        /// </summary>
        private void WriteApplication(string name, string webConfigSections, params string[] references)
        {
            // The base writes a .NET 4.0 class library referencing the given assemblies. The next
            // lines turn it into a web application with a Pages folder.
            this.WriteProject(name, "v4.0", "Library", references);
            string project = Path.Combine(this.folder, name, name + ".csproj");
            // The Pages Folder item is added before every closing ItemGroup tag. A project with no
            // ItemGroup would list no Pages folder.
            File.WriteAllText(project, File.ReadAllText(project).Replace("</ItemGroup>", "<Folder Include=\"Pages\\\" /></ItemGroup>"));
            Directory.CreateDirectory(Path.Combine(this.folder, name, "Pages"));
            // The given sections are wrapped in a configuration root, so callers pass only their
            // inner elements.
            File.WriteAllText(Path.Combine(this.folder, name, "web.config"), "<configuration>" + webConfigSections + "</configuration>");
        }

        /// <summary>
        /// A .NET 4.0 web site with a Pages folder; an enabled one has the suite in its Bin.
        /// </summary>
        private void WriteSite(string name, bool enabled)
        {
            // Creating Pages also creates the site folder, and Parent gives that folder's full
            // path. There is no project file, because a web site is just a folder.
            string site = Directory.CreateDirectory(Path.Combine(this.folder, name, "Pages")).Parent.FullName;
            File.WriteAllText(Path.Combine(site, "web.config"), "<configuration><system.web><compilation targetFramework=\"4.0\" /></system.web></configuration>");
            if (enabled)
            {
                string bin = Directory.CreateDirectory(Path.Combine(site, "Bin")).FullName;
                File.Copy(Path.Combine(this.bin40, "Telerik.Web.UI.dll"), Path.Combine(bin, "Telerik.Web.UI.dll"));
                // Beside the copied assembly goes a .refresh file whose text is the source path of
                // the copy.
                File.WriteAllText(Path.Combine(bin, "Telerik.Web.UI.dll.refresh"), Path.Combine(this.bin40, "Telerik.Web.UI.dll"));
            }
        }
    }
}
