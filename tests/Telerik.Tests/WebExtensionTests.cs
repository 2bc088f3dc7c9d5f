/*
 * Drives the web package end to end through the ExtensionTests helpers: each test writes web
 * applications (project files with a web.config) or web sites (a folder with web.config and Bin
 * files), often referencing the older 2012.1.321 suite from the installed placeholder suites, then
 * loads the package and runs its configure, convert, upgrade, toolbox and new-project wizards with
 * scripted steps. The assertions read back web.config, the project files, the Bin folder and the
 * user registry. The web.config merge and the reference manager are also called directly, without
 * a wizard. Tests that change visualStudioVersion set it before LoadPackage, which reads it when
 * it builds the host.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using EnvDTE;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.Win32;
using Telerik.Web.UI.VSX;
using Telerik.Web.UI.VSX.Helpers;
using Telerik.Web.UI.VSX.Helpers.WebConfigMerger;
using Telerik.Web.UI.VSX.ProjectConfigurators;
using VisualStudio.StandIn;
using Xunit;

namespace Telerik.Tests
{
    /// <summary>
    /// The web package as Visual Studio loads it, its commands run on a web application (a project
    /// file) and a web site (a folder with web.config) made for each test, the wizards driven as a
    /// user would; then the web.config merge, the references and the command states.
    /// </summary>
    public class WebExtensionTests : ExtensionTests
    {
        /// <summary>
        /// Choose matches combo items by substring, so this text picks the newest suite's .NET 4.0
        /// entry.
        /// </summary>
        private const string Latest40 = "v.2012.2.615.40";
        private const string WebApplicationTemplate = "Telerik.Web.UI.VSX/ProjectTemplates/CSharp/WebApplication";
        /// <summary>
        /// Projects referencing this older suite's assembly are the ones the package sees as on an
        /// older suite, which is what brings the upgrade notice at load.
        /// </summary>
        private readonly string q1Bin40 = Path.Combine(InstalledSuites.InstallRoot, "RadControlsForASPNETAJAX", "2012.1.321", "Bin40");
        /// <summary>
        /// Mutable so a test can clear it before WriteProject and get a plain class library instead
        /// of a web application.
        /// </summary>
        private string projectKind = "<ProjectTypeGuids>{349C5851-65DF-11DA-9384-00065B846F21};{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}</ProjectTypeGuids>";

        /// <summary>
        /// LoadPackage calls this on each load, so every load gets a new package instance.
        /// </summary>
        protected override IVsPackage CreatePackage()
        {
            return new WebUIVSXPackage();
        }

        /// <summary>
        /// VisibleCommands turns these constants' values back into their names, less the "cmdid"
        /// prefix.
        /// </summary>
        protected override Type CommandIds
        {
            get { return typeof(PkgCmdIDList); }
        }

        /// <summary>
        /// A web application's, unless the test made it empty for a class library.
        /// </summary>
        protected override string ProjectProperties
        {
            get { return this.projectKind; }
        }

        [Fact]
        public void ConfigureAppliesTheChosenVersionSkinAndOptionsToWebConfigReferencesAndGlobals()
        {
            // The project starts on the older suite with skin Black and a RadCompression module,
            // so the wizard's preselection and the merge have something to change.
            this.WriteApplication("App", "v4.0", "<appSettings><add key=\"Telerik.Skin\" value=\"Black\" /></appSettings><system.web><httpModules><add name=\"RadCompression\" type=\"Telerik.Web.UI.RadCompression\" /></httpModules></system.web>",
                Path.Combine(this.q1Bin40, "Telerik.Web.UI.dll"));
            string app = Path.Combine(this.folder, "App");
            // Only the Default skin has a folder in the project, so only that skin's files should
            // be copied in.
            Directory.CreateDirectory(Path.Combine(app, "Skins", "Default"));
            // An existing stylesheet the wizard must leave alone; it is filtered out of the check
            // below.
            File.WriteAllText(Path.Combine(app, "Skins", "Ajax.css"), string.Empty);
            // An empty resource file the wizard is expected to overwrite with the suite's content.
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(app, "App_GlobalResources")).FullName, "RadGrid.Main.resx"), string.Empty);
            string preselected = null, skin = null;

            // Steps run in the order the wizard shows things: the first step reads the version
            // combo before Choose changes it, and the skin combo is read the same way on the next
            // page, before the skins pack is ticked and Vista chosen.
            this.Run(this.LoadPackage("App"), PkgCmdIDList.cmdidConfigureMain, form => preselected = WizardDriver.Find<ComboBox>(form).Text, Choose(Latest40), Click("btnNext"),
                form => skin = WizardDriver.Find<ComboBox>(form).Text, form => WizardDriver.Find<CheckBox>(form, box => box.Text.StartsWith("Telerik.Web.UI.Skins")).Checked = true, Choose("Vista"), Click("btnNext"),
                Tick("Load the scripts from the CDN", true), Tick("Compress the responses (RadCompression)", false), Tick("Use jQuery in the item templates", true), Click("btnFinish"));

            // The wizard opens on the version and the skin the project uses.
            Assert.Contains("v.2012.1.321.40", preselected);
            Assert.Equal("Black", skin);
            XDocument webConfig = this.WebConfig("App");
            // Black is replaced by Vista, and the ticked CDN box adds the CDN key.
            Assert.Equal(new[] { "Telerik.Skin=Vista", "Telerik.ScriptManager.TelerikCdn=Enabled" }, AppSettings(webConfig));
            // Compression was unticked, so the existing RadCompression entry turns into a remove
            // entry, and RadUploadModule is removed with it.
            Assert.Equal(new[] { "remove RadUploadModule", "remove RadCompression" }, Entries(webConfig, "system.web", "httpModules"));
            // References now carry a full name, so TelerikReferences shows a version; the ticked
            // skins pack adds the second reference.
            Assert.Equal(new[] { "Telerik.Web.UI, Version=2012.2.615.40", "Telerik.Web.UI.Skins, Version=2012.2.615.40" }, this.TelerikReferences("App"));
            // The jQuery choice is stored as an attribute of the project file's UserProperties
            // element.
            Assert.Equal("True", XDocument.Load(Path.Combine(app, "App.csproj")).Descendants().Single(e => e.Name.LocalName == "UserProperties").Attribute("UseJQuerySupport").Value);
            // The suite's skins the project has folders of, its resource files and dictionaries are copied in.
            Assert.Equal(new[] { "Button.Default.css" }, Directory.GetFiles(Path.Combine(app, "Skins"), "*.css", SearchOption.AllDirectories).Select(Path.GetFileName).Where(name => name != "Ajax.css"));
            // The suite's resource text replaces the empty file written above.
            Assert.Contains("Next page", File.ReadAllText(Path.Combine(app, "App_GlobalResources", "RadGrid.Main.resx")));
            Assert.True(File.Exists(Path.Combine(app, "App_Data", "RadSpell", "en-US.tdf")));
        }

        [Fact]
        public void SkinsPageOffersNoneAfterAPackIsTickedAndKeepsTheChosenSkinOverBackAndNext()
        {
            this.WriteApplication("App", "v4.0", "<appSettings><add key=\"Telerik.Skin\" value=\"Black\" /></appSettings>", Path.Combine(this.q1Bin40, "Telerik.Web.UI.dll"));
            string skin = null;

            // Going back a page and forward again must not reset the skin combo; Cancel leaves the
            // project untouched.
            this.Run(this.LoadPackage("App"), PkgCmdIDList.cmdidConfigureMain, Choose(Latest40), Click("btnNext"),
                form => WizardDriver.Find<CheckBox>(form, box => box.Text.StartsWith("Telerik.Web.UI.Skins")).Checked = true, Choose("None"),
                Click("btnBack"), Click("btnNext"), form => skin = WizardDriver.Find<ComboBox>(form).Text, Click("btnCancel"));

            Assert.Equal("None", skin);
        }

        [Fact]
        public void ConvertWebSiteCopiesTheSuiteIntoBinAndConvertWebApplicationReferencesIt()
        {
            this.WriteSite("Site", "4.0");
            this.WriteApplication("App", "v4.0", string.Empty);
            StandInMenuCommandService commands = this.LoadPackage("Site");

            // The site is converted first, while it is still the selection from LoadPackage; it
            // gets its own skin page before finish.
            this.Run(commands, PkgCmdIDList.cmdidConvertSiteContext, Choose(Latest40), Click("btnNext"), Choose("Default"), Click("btnNext"), Click("btnFinish"));
            // Changing the selection in the same host makes the next command act on the
            // application, with the same package and command service.
            this.dte.Select("App");
            this.Run(commands, PkgCmdIDList.cmdidConvertAppMain, Choose(Latest40), Click("btnNext"), Click("btnNext"), Click("btnFinish"));

            // Ordinal order puts "Telerik.Web.UI.Skins.dll" first: after "Telerik.Web.UI." it
            // compares 'S' (0x53) with 'd' (0x64).
            Assert.Equal(new[] { "Telerik.Web.UI.Skins.dll", "Telerik.Web.UI.dll" },
                Directory.GetFiles(Path.Combine(this.folder, "Site", "Bin"), "*.dll").Select(Path.GetFileName).OrderBy(name => name, StringComparer.Ordinal));
            XDocument site = this.WebConfig("Site");
            Assert.Equal(new[] { "Telerik.Skin=Default" }, AppSettings(site));
            // The site's control registration names the assembly without a version.
            Assert.Equal("Telerik.Web.UI", site.Descendants("controls").Single().Element("add").Attribute("assembly").Value);
            Assert.Equal(new[] { "Telerik.Web.UI, Version=2012.2.615.40", "Telerik.Web.UI.Skins, Version=2012.2.615.40" }, this.TelerikReferences("App"));
            Assert.Contains("add Telerik.RadUploadProgressHandler.ashx", Entries(this.WebConfig("App"), "system.web", "httpHandlers"));
        }

        [Fact]
        public void BrowseRefusesAnotherProductsAssemblyWithTheMessageAndKeepsTheSelection()
        {
            this.WriteApplication("App", "v4.0", string.Empty);
            string other = Path.Combine(InstalledSuites.InstallRoot, "RadControlsForSilverlight", "2012.2.615", "Binaries", "Silverlight", "Telerik.Windows.Controls.dll");
            var selected = new List<string>();
            var notices = new List<string>();
            // Records the version combo text each time it runs; it runs before and after the
            // browse so the two can be compared.
            Action<Form> read = form => selected.Add(WizardDriver.Find<ComboBox>(form).Text);

            // The next steps play the file dialog (its empty box is the file name) and the message.
            this.Run(this.LoadPackage("App"), PkgCmdIDList.cmdidConvertAppMain, read, WizardDriver.Opening(Choose("Browse")),
                form => WizardDriver.Find<ComboBox>(form, box => box.Text.Length == 0).Text = other, WizardDriver.Answer("Open"),
                WizardDriver.Answer("OK", notices), read, Click("btnCancel"));

            Assert.Equal(selected[0], selected[1]);
            // A Silverlight assembly is another product's, so the selection is refused with one
            // message and left as it was.
            Assert.StartsWith("Assembly version and TargetFramework mismatch.: The selected assembly does not match", Assert.Single(notices));
        }

        [Fact]
        public void UpgradeMovesTheWebProjectsOfEachFrameworkOnAnOlderSuiteAndLeavesCmsProjectsOut()
        {
            string q1Bin35 = Path.Combine(InstalledSuites.InstallRoot, "RadControlsForASPNETAJAX", "2012.1.321", "Bin35");
            this.WriteSite("Site", "3.5", Path.Combine(q1Bin35, "Telerik.Web.UI.dll"));
            this.WriteApplication("App", "v4.0", string.Empty, Path.Combine(this.q1Bin40, "Telerik.Web.UI.dll"));
            // The extra Telerik.Sitefinity reference is what marks this project as a CMS project.
            this.WriteApplication("Cms", "v4.0", string.Empty, Path.Combine(this.q1Bin40, "Telerik.Web.UI.dll"), "Telerik.Sitefinity");
            var listed = new List<string>();
            // Keeps only each listed path's last folder name: "C:\x\Site\" loses its trailing
            // separator, splits on both separator kinds and gives "Site".
            Action<Form> readList = form => listed.AddRange(WizardDriver.Find<CheckedListBox>(form).Items.Cast<string>().Select(name => name.TrimEnd('\\', '/').Split('\\', '/').Last()));

            // The list is read on each framework page before the version for that page is chosen.
            this.Run(this.LoadPackage("App"), PkgCmdIDList.cmdidUpgradeMain, readList, Choose("v.2012.2.615.35"), Click("btnNext"), readList, Choose(Latest40), Click("btnFinish"));

            // The .NET 3.5 page lists the site, the .NET 4.0 page the application.
            Assert.Equal(new[] { "Site", "App" }, listed);
            // The site's Bin copy now has the newest suite's .NET 3.5 build.
            Assert.Equal("2012.2.615.35", System.Reflection.AssemblyName.GetAssemblyName(Path.Combine(this.folder, "Site", "Bin", "Telerik.Web.UI.dll")).Version.ToString());
            Assert.Contains("add Telerik.Web.UI.WebResource.axd", Entries(this.WebConfig("Site"), "system.webServer", "handlers"));
            Assert.Equal(new[] { "Telerik.Web.UI, Version=2012.2.615.40" }, this.TelerikReferences("App"));
            // The CMS project is not touched: its references still have the short names
            // WriteProject gives a file reference (the file name without extension), so no version
            // shows.
            Assert.Equal(new[] { "Telerik.Sitefinity", "Telerik.Web.UI" }, this.TelerikReferences("Cms"));
        }

        [Fact]
        public void NewProjectFromTheTemplateIsAWebApplicationOnTheChosenSuite()
        {
            // The pages after the version are passed with Next, leaving their defaults as they
            // are.
            this.NewProject(WebApplicationTemplate, new NewProjectWizard(), "NewSite", "4.0", Choose(Latest40), Click("btnNext"), Click("btnNext"), Click("btnFinish"));

            // The ORM page's box left unticked, no data project is added.
            Assert.Single(Directory.GetDirectories(this.folder));

            // The new project's references carry the chosen suite's version.
            Assert.Equal(new[] { "Telerik.Web.UI, Version=2012.2.615.40", "Telerik.Web.UI.Skins, Version=2012.2.615.40" }, this.TelerikReferences("NewSite"));
            XDocument webConfig = this.WebConfig("NewSite");
            // The template's web.config takes the framework passed to NewProject.
            Assert.Equal("4.0", webConfig.Descendants("compilation").Single().Attribute("targetFramework").Value);
            Assert.Equal(new[] { "add RadUploadModule", "add RadCompression" }, Entries(webConfig, "system.webServer", "modules"));
        }

        [Fact]
        public void NewProjectWithTheOrmBoxTickedAddsTheDataProjectItReferences()
        {
            // The same pages as the plain template test, but the ORM box on the last page is
            // ticked before Finish.
            this.NewProject(WebApplicationTemplate, new NewProjectWizard(), "NewWeb", "4.0", Choose(Latest40), Click("btnNext"), Click("btnNext"), Tick("Add a data project for the ORM", true), Click("btnFinish"));

            Assert.Equal(new[] { "NewWeb", "NewWeb.Data" }, this.dte.Solution.Cast<Project>().Select(project => project.Name));
            // The web project references the data project by a path relative to its own folder.
            Assert.Equal(@"..\NewWeb.Data\NewWeb.Data.csproj", (string)XDocument.Load(Path.Combine(this.folder, "NewWeb", "NewWeb.csproj")).Descendants().Single(e => e.Name.LocalName == "ProjectReference").Attribute("Include"));
        }

        [Fact]
        public void ToolboxInstallationRegistersTheChosenVersionsControls()
        {
            // The installer key sits under the same Visual Studio version this test loads the
            // package in.
            const string Installer = @"SOFTWARE\Microsoft\VisualStudio\11.0\ToolboxControlsInstaller";
            this.WriteApplication("App", "v4.0", string.Empty);
            // Set before LoadPackage, which builds its host with this version.
            this.visualStudioVersion = "11.0";
            try
            {
                this.Run(this.LoadPackage("App"), PkgCmdIDList.cmdidConfigureToolbox, Choose(Latest40), Click("btnFinish"));

                using (RegistryKey installer = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Installer))
                using (RegistryKey categories = installer.OpenSubKey(installer.GetSubKeyNames().Single(name => name.StartsWith("Telerik.Web.UI, Version=2012.2.615.40", StringComparison.OrdinalIgnoreCase)) + "\\ItemCategories"))
                {
                    Assert.Equal("Buttons 2012 Q2 NET 40", categories.GetValue("Telerik.Web.UI.RadButton"));
                }
            }
            finally
            {
                // The tests share the user's registry, so the keys this run wrote are deleted even
                // when an assertion failed.
                using (RegistryKey installer = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Installer, true))
                {
                    foreach (string name in installer.GetSubKeyNames().Where(name => name.StartsWith("Telerik.Web.UI", StringComparison.OrdinalIgnoreCase)))
                    {
                        installer.DeleteSubKeyTree(name);
                    }
                }
                ((ToolBox)new StandInDte(this.folder, "11.0").Windows.Item(EnvDTE.Constants.vsWindowKindToolbox).Object).ToolBoxTabs.Item("RadControls for ASP.NET AJAX 2012 Q2 NET 40").Delete();
            }
        }

        [Fact]
        public void LoadInVisualStudio2005WithoutAspNetAjaxTellsWhereToGetIt()
        {
            this.WriteApplication("App", "v2.0", string.Empty);
            this.visualStudioVersion = "8.0";
            string shown = null;

            // The only answer records the first plain Label's text, skipping LinkLabels, and
            // closes the form itself.
            this.LoadPackage("App", form => { shown = WizardDriver.Find<Label>(form, label => !(label is LinkLabel)).Text; form.Close(); });

            Assert.StartsWith("No ASP.NET AJAX Extensions 1.0 detected", shown);
        }

        [Fact]
        public void LoadOffersTheUpgradeWizardWhenAProjectUsesAnOlderSuiteButNotForACmsProject()
        {
            this.WriteApplication("Cms", "v4.0", string.Empty, Path.Combine(this.q1Bin40, "Telerik.Web.UI.dll"), "Telerik.Sitefinity");
            this.WriteApplication("App", "v4.0", string.Empty);
            var notices = new List<string>();
            string opened = null;

            // App has no Telerik reference yet and only the CMS project is on the older suite; any
            // notice shown here is recorded too.
            this.LoadPackage("App", WizardDriver.Answer("No", notices));
            // App is rewritten onto the older suite so the second load has a non-CMS project to
            // offer the upgrade for.
            this.WriteApplication("App", "v4.0", string.Empty, Path.Combine(this.q1Bin40, "Telerik.Web.UI.dll"));
            this.LoadPackage("App", WizardDriver.Answer("Yes", notices), form => opened = form.Text, Click("btnCancel"));

            // A single notice over both loads means the first load, with only the CMS project on
            // the older suite, showed none.
            Assert.Contains("older version", Assert.Single(notices));
            Assert.Equal("Solution Upgrade Wizard", opened);
        }

        [Fact]
        public void LoadInVisualStudio2008WithoutItsServicePackGivesTheActiveProjectsBinAssemblyToTheDesigners()
        {
            this.WriteApplication("App", "v3.5", string.Empty);
            // The older suite's .NET 4.0 assembly is placed in the project's bin folder, where the
            // package is expected to find it.
            File.Copy(Path.Combine(this.q1Bin40, "Telerik.Web.UI.dll"), Path.Combine(Directory.CreateDirectory(Path.Combine(this.folder, "App", "bin")).FullName, "Telerik.Web.UI.dll"));
            this.visualStudioVersion = "9.0";

            this.LoadPackage("App");

            // After load, loading the assembly by its simple name gives the bin copy's version.
            Assert.Equal("2012.1.321.40", System.Reflection.Assembly.Load("Telerik.Web.UI").GetName().Version.ToString());
        }

        /// <summary>
        /// Each case gives a project web.config, a template and the expected merge: product entries
        /// from the template replace the project's, user entries stay, versioned product entries
        /// go, product entries absent from the template are removed and non-product template
        /// entries are not added; attributes merge with the template's value winning
        /// (maxRequestLength 100 becomes 8192) and the project's own kept (requestValidationMode,
        /// maxUrl).
        /// </summary>
        [Theory]
        [InlineData("appSettings", "<appSettings><add key=\"Telerik.Skin\" value=\"Black\" /><add key=\"Mine\" value=\"1\" /><add key=\"Telerik.ScriptManager.TelerikCdn\" value=\"Enabled\" /></appSettings>",
            "<appSettings><add key=\"Telerik.Skin\" value=\"Vista\" /><add key=\"Telerik.ScriptManager.TelerikCdn\" value=\"Disabled\" /></appSettings>",
            "<appSettings><add key=\"Mine\" value=\"1\" /><add key=\"Telerik.Skin\" value=\"Vista\" /></appSettings>")]
        [InlineData("tag prefix", "<system.web><pages><controls><add tagPrefix=\"asp\" namespace=\"Mine\" /><add tagPrefix=\"telerik\" namespace=\"Telerik.Web.UI\" assembly=\"Telerik.Web.UI, Version=2011.1.1.40\" /></controls></pages></system.web>",
            "<system.web><pages><controls><add tagPrefix=\"telerik\" namespace=\"Telerik.Web.UI\" assembly=\"Telerik.Web.UI\" /></controls></pages></system.web>",
            "<system.web><pages><controls><add tagPrefix=\"asp\" namespace=\"Mine\" /><add tagPrefix=\"telerik\" namespace=\"Telerik.Web.UI\" assembly=\"Telerik.Web.UI\" /></controls></pages></system.web>")]
        [InlineData("compilation", "<system.web><compilation debug=\"false\" targetFramework=\"4.5\"><assemblies><add assembly=\"Telerik.Web.UI, Version=2011.1.1.40\" /><add assembly=\"System.Core\" /></assemblies></compilation></system.web>",
            "<system.web><compilation debug=\"true\" targetFramework=\"4.0\" /></system.web>",
            "<system.web><compilation debug=\"false\" targetFramework=\"4.5\"><assemblies><add assembly=\"System.Core\" /></assemblies></compilation></system.web>")]
        [InlineData("httpRuntime", "<system.web><httpRuntime requestValidationMode=\"2.0\" maxRequestLength=\"100\" /></system.web>",
            "<system.web><httpRuntime maxRequestLength=\"8192\" executionTimeout=\"110\" /></system.web>",
            "<system.web><httpRuntime requestValidationMode=\"2.0\" maxRequestLength=\"8192\" executionTimeout=\"110\" /></system.web>")]
        [InlineData("modules", "<system.webServer><modules><add name=\"Mine\" type=\"Mine.Module\" /><add name=\"Compression\" type=\"Telerik.Web.UI.RadCompression, Telerik.Web.UI, Version=2011.1.1.40\" /><add name=\"RadUploadModule\" type=\"Old.Upload\" /></modules></system.webServer>",
            "<system.webServer><modules><add name=\"RadUploadModule\" type=\"Telerik.Web.UI.RadUploadHttpModule\" /></modules></system.webServer>",
            "<system.webServer><modules><add name=\"Mine\" type=\"Mine.Module\" /><add name=\"RadUploadModule\" type=\"Telerik.Web.UI.RadUploadHttpModule\" /></modules></system.webServer>")]
        [InlineData("handlers", "<system.web><httpHandlers><add path=\"Mine.axd\" verb=\"*\" type=\"Mine.Handler\" /><add path=\"ChartImage.axd\" verb=\"*\" type=\"Telerik.Web.UI.ChartHttpHandler, Telerik.Web.UI, Version=2011.1.1.40\" /><add path=\"Telerik.RadUploadProgressHandler.ashx\" verb=\"*\" type=\"Telerik.Web.UI.RadUploadProgressHandler\" /></httpHandlers></system.web>",
            "<system.web><httpHandlers><add path=\"ChartImage.axd\" verb=\"*\" type=\"Telerik.Web.UI.ChartHttpHandler\" /><add path=\"Other.axd\" verb=\"*\" type=\"Other.Handler\" /></httpHandlers></system.web>",
            "<system.web><httpHandlers><add path=\"Mine.axd\" verb=\"*\" type=\"Mine.Handler\" /><add path=\"ChartImage.axd\" verb=\"*\" type=\"Telerik.Web.UI.ChartHttpHandler\" /></httpHandlers></system.web>")]
        [InlineData("kept sections", "<runtime><assemblyBinding /></runtime><system.web><authentication mode=\"Windows\" /></system.web>",
            "<runtime><legacy /></runtime><system.codedom><compilers /></system.codedom><system.web><authentication mode=\"Forms\" /></system.web>",
            "<runtime><assemblyBinding /></runtime><system.web><authentication mode=\"Windows\" /></system.web>")]
        [InlineData("request limits", "<system.webServer><security><requestFiltering><requestLimits maxAllowedContentLength=\"100\" maxUrl=\"10\" /></requestFiltering></security></system.webServer>",
            "<system.webServer><security><requestFiltering><requestLimits maxAllowedContentLength=\"8388608\" /></requestFiltering></security></system.webServer>",
            "<system.webServer><security><requestFiltering><requestLimits maxAllowedContentLength=\"8388608\" maxUrl=\"10\" /></requestFiltering></security></system.webServer>")]
        public void WebConfigMergeAddsReplacesKeepsAndRemovesTheProductsEntries(string section, string project, string template, string merged)
        {
            XmlDocument target = Configuration(project);

            // Merge writes into its second argument, so target holds the result.
            new WebUIMergerManager().Merge(Configuration(template), target);

            // DeepEquals checks element order too: in the appSettings case the product's
            // Telerik.Skin comes after the user's Mine key.
            Assert.True(XNode.DeepEquals(XElement.Parse(Configuration(merged).OuterXml), XElement.Parse(target.OuterXml)), section + ": " + target.OuterXml);
        }

        /// <summary>
        /// A full strong name, so it identifies the assembly in the GAC and is the form written to
        /// web.config.
        /// </summary>
        private const string Gac = "System.Web.Extensions, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35";

        [Fact]
        public void GacReferenceOfAWebSiteGoesToItsWebConfig()
        {
            this.WriteSite("Site", "4.0");
            this.LoadPackage("Site");
            // LoadPackage selected the site and set this.dte, so the first selected project is the
            // site.
            var context = new WebUIWizardContext(ProjectWrapFactory.Instance.GetForFirstSelectedProject((DTE)this.dte), this.dte);

            WebProjectReferenceManager.Create(context, context.Project, new[] { Gac }, null).UpdateReferences();

            // The name is written to the site's web.config as given, since a site has no project
            // file to hold references.
            Assert.Equal(new[] { Gac }, this.WebConfig("Site").Descendants("assemblies").Single().Elements("add").Select(add => add.Attribute("assembly").Value));
        }

        [Fact]
        public void FileReferenceOfAWebSiteThatTheGacHoldsTooIsWarnedOf()
        {
            this.WriteSite("Site", "4.0");
            string file = Path.Combine(this.folder, "System.Web.Extensions.dll");
            // Loaded for reflection only, just to find the GAC file's location and copy it next to
            // the site.
            File.Copy(System.Reflection.Assembly.ReflectionOnlyLoad(Gac).Location, file);
            this.LoadPackage("Site");
            var context = new WebUIWizardContext(ProjectWrapFactory.Instance.GetForFirstSelectedProject((DTE)this.dte), this.dte);
            var notices = new List<string>();

            using (new WizardDriver(WizardDriver.Answer("OK", notices)))
            {
                WebProjectReferenceManager.Create(context, context.Project, new[] { file }, null).UpdateReferences();
            }

            // The message is expected to begin with ": " followed by the file's full path.
            Assert.StartsWith(": The assembly " + file + " exists in both the file system and in GAC.", Assert.Single(notices));
        }

        [Fact]
        public void CommandsAreOfferedByTheWebProjectsKindAndWhetherItUsesTheSuite()
        {
            this.WriteApplication("App", "v4.0", string.Empty);
            this.WriteSite("Site", "4.0");
            this.WriteApplication("Enabled", "v4.0", string.Empty, Path.Combine(this.q1Bin40, "Telerik.Web.UI.dll"));
            this.WriteApplication("Cms", "v4.0", string.Empty, Path.Combine(this.q1Bin40, "Telerik.Web.UI.dll"), "Telerik.Sitefinity");
            // Cleared before writing the library only; the web projects above already have their
            // project kind.
            this.projectKind = string.Empty;
            this.WriteProject("Library", "v4.0", "Library");

            // No Telerik reference yet, so an application is offered conversion; names are listed
            // in the command service's order.
            Assert.Equal("ConvertAppMain ConvertAppContext ConfigureToolbox", this.VisibleCommands("App"));
            Assert.Equal("ConvertSiteMain ConvertSiteContext ConfigureToolbox", this.VisibleCommands("Site"));
            Assert.Equal("ConfigureMain ConfigureContext UpgradeMain UpgradeContext CreateScenarioMain CreateScenarioContext ConfigureToolbox", this.VisibleCommands("Enabled"));
            // A CMS project is not offered the upgrade.
            Assert.Equal("ConfigureMain ConfigureContext CreateScenarioMain CreateScenarioContext ConfigureToolbox", this.VisibleCommands("Cms"));
            // A plain library is offered the toolbox command and nothing else.
            Assert.Equal("ConfigureToolbox", this.VisibleCommands("Library"));
        }

        private static XmlDocument Configuration(string sections)
        {
            var document = new XmlDocument();
            // The fragments are bare sections, so they get the configuration root every web.config
            // has.
            document.LoadXml("<configuration>" + sections + "</configuration>");
            return document;
        }

        private static IEnumerable<string> AppSettings(XDocument webConfig)
        {
            // Yields "key=value" per add entry, such as "Telerik.Skin=Vista".
            return webConfig.Root.Element("appSettings").Elements("add").Select(add => add.Attribute("key").Value + "=" + add.Attribute("value").Value);
        }

        /// <summary>
        /// The section's entries as "add|remove name-or-path".
        /// </summary>
        private static IEnumerable<string> Entries(XDocument webConfig, string group, string section)
        {
            // An entry's path wins over its name: an add with path "ChartImage.axd" gives "add
            // ChartImage.axd", a remove with name "RadCompression" gives "remove RadCompression".
            return webConfig.Root.Element(group).Element(section).Elements()
                .Select(entry => entry.Name.LocalName + " " + ((string)entry.Attribute("path") ?? (string)entry.Attribute("name"))).ToList();
        }

        private XDocument WebConfig(string project)
        {
            return XDocument.Load(Path.Combine(this.folder, project, "web.config"));
        }

        /// <summary>
        /// A web application with its references (a file's path, or an assembly name) and a
        /// web.config of the sections.
        /// </summary>
        private void WriteApplication(string name, string framework, string webConfigSections, params string[] references)
        {
            // Output type Library; ProjectProperties adds the project kind that makes it a web
            // application unless a test cleared it.
            this.WriteProject(name, framework, "Library", references);
            File.WriteAllText(Path.Combine(this.folder, name, "web.config"), "<configuration>" + webConfigSections + "</configuration>");
        }

        /// <summary>
        /// A web site on the framework, with the given assemblies in its Bin folder as Visual Studio
        /// puts a file reference there.
        /// </summary>
        private void WriteSite(string name, string framework, params string[] binAssemblies)
        {
            // A site has no project file: the folder with its web.config is all the host gets.
            string site = Directory.CreateDirectory(Path.Combine(this.folder, name)).FullName;
            File.WriteAllText(Path.Combine(site, "web.config"), "<configuration><system.web><compilation targetFramework=\"" + framework + "\" /></system.web></configuration>");
            foreach (string assembly in binAssemblies)
            {
                // Bin is made only when there is an assembly to copy in.
                string bin = Directory.CreateDirectory(Path.Combine(site, "Bin")).FullName;
                File.Copy(assembly, Path.Combine(bin, Path.GetFileName(assembly)));
                // The .refresh file beside the copy holds the source path, as Visual Studio writes
                // it for a file reference.
                File.WriteAllText(Path.Combine(bin, Path.GetFileName(assembly) + ".refresh"), assembly);
            }
        }
    }
}
