using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Telerik.VSX.Internal.ProjectManagement;
using VisualStudio.StandIn;
using Xunit;

namespace Telerik.Tests
{
    /// <summary>
    /// The core's project wrapper over project files on disk, reached through the Visual Studio
    /// stand-in as the extensions reach it.
    /// </summary>
    public class ProjectWrapTests : IDisposable
    {
        /// <summary>
        /// Placeholders: {0} output type, {1} assembly name, {2} target framework, {3} extra
        /// properties, which WriteProject puts on their own indented line.
        /// </summary>
        const string ProjectFileTemplate = @"<?xml version=""1.0"" encoding=""utf-8""?>
<Project ToolsVersion=""4.0"" xmlns=""http://schemas.microsoft.com/developer/msbuild/2003"">
  <PropertyGroup>
    <OutputType>{0}</OutputType>
    <AssemblyName>{1}</AssemblyName>
    <TargetFrameworkVersion>{2}</TargetFrameworkVersion>{3}
  </PropertyGroup>
  <ItemGroup>
    <Reference Include=""System"" />
    <Reference Include=""System.Windows.Forms"" />
  </ItemGroup>
</Project>";

        readonly string folder = Path.Combine(Path.GetTempPath(), "ProjectWrapTests", Guid.NewGuid().ToString("N"));

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets both projects freshly
        /// written and Dispose removes them.
        /// </summary>
        public ProjectWrapTests()
        {
            Directory.CreateDirectory(this.folder);
            // The GUIDs are written in lower case here while the type check below asks in upper
            // case, so that check is expected to ignore case.
            this.WriteProject("Desktop.csproj", "WinExe", "v4.0", "<ProjectTypeGuids>{60dc8134-eba5-43b8-bcc9-bb4bc16c2548};{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}</ProjectTypeGuids>");
            // The .vbproj extension is all that sets this project apart as Visual Basic; no
            // language property is written.
            this.WriteProject("Library.vbproj", "Library", "v3.5", string.Empty);
        }

        public void Dispose()
        {
            Directory.Delete(this.folder, true);
        }

        [Fact]
        public void WrapperReportsTheProjectsTargetFrameworkAndLanguage()
        {
            var desktop = this.Wrap("Desktop");
            var library = this.Wrap("Library");

            Assert.Equal(TargetFramework.Net40, desktop.TargetFramework);
            Assert.Equal(ProjectLanguage.CSharp, desktop.ProjectLanguage);
            Assert.Equal(TargetFramework.Net35, library.TargetFramework);
            Assert.Equal(ProjectLanguage.VisualBasic, library.ProjectLanguage);
        }

        [Fact]
        public void ProjectThatIsNotSupportedIsToldApart()
        {
            const string DesktopXaml = "{60DC8134-EBA5-43B8-BCC9-BB4BC16C2548}";

            // Only the desktop project lists the GUID, so the library must answer false.
            Assert.True(this.Wrap("Desktop").CheckIsProjectOfType(DesktopXaml));
            Assert.False(this.Wrap("Library").CheckIsProjectOfType(DesktopXaml));
        }

        /// <summary>
        /// A call through the core's own copy of an interop interface takes the member's slot, so
        /// each member it declares stands where the interop interface has it.
        /// </summary>
        [Fact]
        public void CoresInteropInterfacesKeepTheSlotsOfTheInteropOnes()
        {
            Assembly interop = Assembly.Load("Microsoft.VisualStudio.Interop");
            // Interfaces with TypeIdentifierAttribute are the core's local copies of interop
            // types; each is looked up in the interop assembly by its full name, and the lookup
            // throws if it is absent.
            foreach (Type local in typeof(ProjectWrapUIComponentsBase).Assembly.GetTypes().Where(type => type.IsInterface && type.IsDefined(typeof(TypeIdentifierAttribute), false)))
            {
                string[] slots = Slots(local);
                // The local copy may declare fewer members, so only the interop interface's first
                // slots.Length names are compared: a local copy of three methods must match the
                // interop's first three, in order.
                Assert.Equal(Slots(interop.GetType(local.FullName, true)).Take(slots.Length), slots);
            }
        }

        static string[] Slots(Type type)
        {
            // Methods are ordered by metadata token, which follows declaration order within a type
            // and so stands for the slot order.
            return type.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance).OrderBy(method => method.MetadataToken).Select(method => method.Name).ToArray();
        }

        void WriteProject(string fileName, string outputType, string targetFramework, string extraProperties)
        {
            string name = Path.GetFileNameWithoutExtension(fileName);
            Directory.CreateDirectory(Path.Combine(this.folder, name));
            // With extraProperties empty, the {3} placeholder becomes nothing and the property
            // group keeps just its three lines.
            string content = string.Format(ProjectFileTemplate, outputType, name, targetFramework, extraProperties.Length > 0 ? "\n    " + extraProperties : string.Empty);
            File.WriteAllText(Path.Combine(this.folder, name, fileName), content);
        }

        /// <summary>
        /// Every call builds its own host over the folder, so two wraps in one test don't share a
        /// host.
        /// </summary>
        TestProjectWrap Wrap(string projectName)
        {
            var dte = new StandInDte(this.folder);
            return new TestProjectWrap(dte.Solution.Projects.Item(projectName));
        }

        /// <summary>
        /// A product's wrapper in the manner of the parts' ProjectWrap classes; the product's
        /// assembly is the test's sample assembly.
        /// </summary>
        class TestProjectWrap : ProjectWrapUIComponentsBase
        {
            public TestProjectWrap(EnvDTE.Project project)
                : base(project)
            {
            }

            public override string TelerikControlsAssemblyName
            {
                // Names the product's controls assembly, which this wrapper reports for the test's
                // sample assembly.
                get { return "TrialSample"; }
            }

            /// <summary>
            /// Throws on any read, so a path that consults it fails the test.
            /// </summary>
            public override bool IsSupportedProject
            {
                get { throw new NotSupportedException(); }
            }
        }
    }
}
