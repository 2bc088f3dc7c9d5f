using System;
using System.IO;
using Telerik.UserSettings.Data;
using Xunit;

namespace Telerik.Tests
{
    public class UserSettingsTests
    {
        [Fact]
        public void SavedSettingsLoadBackFromTheSettingsFile()
        {
            // The settings folder is the installer's; the repository only writes the file in it.
            // ApplicationData is the tests' own folder (see AssemblySettings.cs).
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Telerik"));
            var repository = UserSettingsRepository.GetInstance();
            var settings = new UserSettingCollection();
            settings.UserSettings.Add(new UserSetting { Id = "ShouldCheckForOnlineUpdates", Value = true });
            settings.UserSettings.Add(new UserSetting { Id = "LastSelectedMiscAssembly", Value = "/opt/Bin40/Telerik.Web.UI.dll" });
            settings.UserSettings.Add(new UserSetting { Id = "PerProductUpdateCheckInterval", Value = 7 });

            repository.SaveUserSettings(settings);
            var loaded = UserSettingsRepository.GetInstance().LoadUserSettings();

            Assert.Equal(3, loaded.UserSettings.Count);
            Assert.Equal(true, loaded.UserSettings[0].Value);
            Assert.Equal("/opt/Bin40/Telerik.Web.UI.dll", loaded.UserSettings[1].Value);
            Assert.Equal(7, loaded.UserSettings[2].Value);
        }
    }
}
