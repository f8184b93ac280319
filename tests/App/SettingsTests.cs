/*
 * Checks three things about settings. User and application settings written by one context are
 * read by a second context on the same folder. The application settings file has a fixed location.
 * RefreshSettings merges an update file into the application settings.
 */
using System.IO;
using WelmeLio.ApplicationCore.Common;
using Xunit;

namespace Editor.Tests.App
{
    [Collection(TestContext.Collection)]
    public class SettingsTests
    {
        [Fact]
        public void SettingsSavedOnClosingAreReadAtTheNextStart()
        {
            var home = TestContext.NewFolder();
            // Both contexts use the same home folder, so the second one loads the files the first
            // wrote in Close.
            var first = TestContext.Start(home);
            first.UserSettings.AddPath(@"Application\General")["MaxCellSize"] = 256;
            first.AppSettings.AddPath("Editors\\Notepad")["ExePath"] = "/usr/bin/editor";
            first.Close();

            var second = TestContext.Start(home);
            // The defaults 128 and "" are what a missing value would give, so matching 256 and the
            // path shows that the values were saved.
            Assert.Equal(256, second.UserSettings.AddPath(@"Application\General").GetValue("MaxCellSize", 128));
            Assert.Equal("/usr/bin/editor", second.AppSettings.GotoPath("Editors\\Notepad").GetValue("ExePath", ""));
        }

        [Fact]
        public void AppSettingsIsTheFileEditorExtensionsOpens()
        {
            var context = TestContext.Start(TestContext.NewFolder());
            // The application settings file lives in the default user data folder, not under the
            // test folder, while the user settings file sits in UserDataPath, which Start checks
            // lies inside home.
            Assert.Equal(Path.Combine(ExecutionContextCommon.DefaultUserDataPath, ExecutionContextCommon.AppSettingsFileName), context.AppSettings.FileName);
            Assert.Equal(context.UserDataPath, Path.GetDirectoryName(context.UserSettings.FileName));
        }

        [Fact]
        public void RefreshSettingsMergesWhatEditorExtensionsSaved()
        {
            var context = TestContext.Start(TestContext.NewFolder());
            context.AppSettings.AddPath(@"Associations\old")["FieldSeparate"] = ",";
            // As Editor.Extensions writes it: a saved extension and a deleted (empty) one.
            var update = new WelmeLio.Core.Settings.SettingStore(Path.GetDirectoryName(context.AppSettings.FileName) + "\\" + context.ProductName + ".Associations.update");
            update.AddPath(@"Associations\psv")["FieldSeparate"] = "|";
            update.AddPath(@"Associations\old");
            update.Save();

            context.RefreshSettings();

            Assert.Equal("|", context.AppSettings.GotoPath(@"Associations\psv").GetValue("FieldSeparate", ""));
            // GotoPath gives null for a path that does not exist, unlike AddPath, so this shows
            // old was removed.
            Assert.Null(context.AppSettings.GotoPath(@"Associations\old"));
            Assert.False(File.Exists(update.FileName));
        }
    }
}
