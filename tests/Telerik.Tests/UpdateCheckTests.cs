using System;
using System.Collections.Generic;
using System.IO;
using Telerik.VSX.Helpers;
using Telerik.VSX.UserSettings;
using Telerik.WinControls.VSX.Helpers;
using UpdateService.StandIn;
using Xunit;
using WinFormsUserSettings = Telerik.WinControls.VSX.UserSettings.UserSettings;

namespace Telerik.Tests
{
    /// <summary>
    /// The rules of the WinForms update check: whether the service's version is newer than the
    /// installed one, and whether and when the user settings let a check run.
    /// </summary>
    public class UpdateCheckTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "UpdateCheckTests", Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(this.folder))
            {
                Directory.Delete(this.folder, true);
            }
        }

        [Fact]
        public void AnotherBuildOfTheInstalledReleaseIsNotTold()
        {
            var notices = new List<string>();

            using (ServeLatestVersion(this.folder, "2012.2.615.45"))
            using (new WizardDriver(WizardDriver.Answer("OK", notices)))
            {
                new UpdateChecker(null, WFProductInfo.Get(), new Version("2012.2.615.40"), new WinFormsUserSettings()).CheckForUpdate();
            }

            Assert.Empty(notices);
        }

        [Fact]
        public void NoCheckRunsWhenTheUserTurnedChecksOff()
        {
            var settings = new WinFormsUserSettings { ShouldCheckForOnlineUpdates = false };
            new OnlineUpdateSettings(settings, "RCWF").LastCheckTime = DateTime.MinValue;

            Assert.False(new OnlineUpdateSettings(new WinFormsUserSettings(), "RCWF").CheckShouldCheckForOnlineUpdates());
        }

        /// <summary>
        /// Starts the update service stand-in with the given latest version of a product (by
        /// default WinForms) and points the update check at it, with checks allowed once a day and
        /// none made yet; disposing stops it.
        /// </summary>
        internal static IDisposable ServeLatestVersion(string folder, string version, GeneralUserSettings settings = null, string productCode = "RCWF")
        {
            Directory.CreateDirectory(folder);
            settings = settings ?? new WinFormsUserSettings();
            settings.ShouldCheckForOnlineUpdates = true;
            settings.PerProductUpdateCheckInterval = 1;
            new OnlineUpdateSettings(settings, productCode).LastCheckTime = DateTime.MinValue;

            string data = Path.Combine(folder, "versions.txt");
            File.WriteAllText(data, productCode + " " + version);
            var server = new UpdateServer(data);
            Environment.SetEnvironmentVariable(UpdateChecker.ServiceAddressVariable, server.Start(0));
            return new Served(server);
        }

        private sealed class Served : IDisposable
        {
            private readonly UpdateServer server;

            public Served(UpdateServer server)
            {
                this.server = server;
            }

            public void Dispose()
            {
                Environment.SetEnvironmentVariable(UpdateChecker.ServiceAddressVariable, null);
                this.server.Dispose();
            }
        }
    }
}
