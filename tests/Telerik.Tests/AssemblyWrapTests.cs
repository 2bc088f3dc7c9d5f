/*
 * Checks that AssemblyWrap reads a file path into a Path wrap with the assembly's name, version,
 * target runtime and trial flag, and a display name into a GAC wrap. Two builds of one identity
 * must be told apart by their trial flag and must not compare equal.
 */
using System;
using System.IO;
using Telerik.VSX.Internal;
using Xunit;

namespace Telerik.Tests
{
    public class AssemblyWrapTests
    {
        /// <summary>
        /// Resolves a file name against the test output folder, where TrialSample.dll is read from.
        /// </summary>
        private static string OutputFile(string fileName)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
        }

        [Fact]
        public void WrapOfAnAssemblyFileReportsItsNameVersionAndTrialFlag()
        {
            string path = OutputFile("TrialSample.dll");
            var wrap = new AssemblyWrap(path);

            Assert.Equal(AssemblyWrapType.Path, wrap.Type);
            Assert.True(wrap.Valid);
            Assert.Equal("TrialSample", wrap.AssemblyName.Name);
            Assert.Equal(new Version(2011, 1, 315, 40), wrap.AssemblyName.Version);
            Assert.Equal(Telerik.VSX.Internal.ProjectManagement.TargetFramework.Net40, wrap.TargetRuntime);
            Assert.True(wrap.Trial);
        }

        [Fact]
        public void TrialAndLicensedBuildsAreToldApart()
        {
            // Two builds of one identity, one licensed and one trial.
            string winForms = Path.Combine(InstalledSuites.InstallRoot, "RadControlsForWinForms");
            var licensed = new AssemblyWrap(Path.Combine(winForms, "2012.2.615", "Bin40", "Telerik.WinControls.dll"));
            var trial = new AssemblyWrap(Path.Combine(winForms, "2012.2.615.Trial", "Bin40", "Telerik.WinControls.dll"));

            Assert.True(trial.Trial);
            Assert.False(licensed.Trial);
            // Both paths name Telerik.WinControls.dll of 2012.2.615, so equality has to account
            // for the trial build to come out false.
            Assert.False(licensed.Equals(trial));
        }

        [Fact]
        public void DisplayNameIsWrappedAsGacAssembly()
        {
            var wrap = new AssemblyWrap("TrialSample, Version=2011.1.315.40, Culture=neutral, PublicKeyToken=null");

            Assert.Equal(AssemblyWrapType.GAC, wrap.Type);
            Assert.Equal("TrialSample", wrap.AssemblyName.Name);
            // A path to a file that does not exist gives a wrap that is not valid, with no
            // exception from the constructor.
            Assert.False(new AssemblyWrap(OutputFile("Missing.dll")).Valid);
        }
    }
}
