using System;
using System.IO;
using System.Reflection;
using Xunit;
using Xunit.Sdk;

// The tests share one WinForms message loop per thread, the user's registry, the settings file
// and the machine registry store the placeholder suites are registered in: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: Telerik.Tests.OwnSettingsFolder]

namespace Telerik.Tests
{
    /// <summary>
    /// Points the settings file at a folder in the output folder before each test: the settings
    /// path is fixed on its first read, from ApplicationData, which Mono takes from XDG_CONFIG_HOME.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    sealed class OwnSettingsFolderAttribute : BeforeAfterTestAttribute
    {
        public override void Before(MethodInfo methodUnderTest)
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config"));
        }
    }
}
