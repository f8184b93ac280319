/*
 * Checks that separator-format settings survive a trip through a settings file. The first test
 * fills a format collection, saves it with SeperatorFormats into a SettingStore file, then reads
 * it into a fresh collection and compares each field. The second test writes an extension
 * association into the app settings file under a fresh XDG_CONFIG_HOME. It then restarts the
 * editor session there and expects the association as a file format and in the open filter.
 */
using System.IO;
using Editor.Shared.FormatList;
using WelmeLio.ApplicationCore.Common;
using WelmeLio.Core.Settings;
using WelmeLio.Editor.Extensions;
using WelmeLio.Editor.WinGUI.Code.SettingsSpecialised;
using Xunit;

namespace Editor.Tests.Program
{
    /// <summary>The program's own settings classes over the framework's settings tree.</summary>
    public class SettingsTests
    {
        [Fact]
        public void SeparatorFormatsSavedToSettingsAreLoadedBack()
        {
            var formats = new SeparatorFormatCollection();
            var pipe = formats.Add("Pipe");
            pipe.FieldSeparate = "|";
            pipe.FieldOpen = "'";
            pipe.FirstRowHeader = false;
            pipe.FileEnable = true;
            pipe.FileExtensions = "psv,pipe";
            // The separator is stored as the word "Tab"; the assertion on ToTokens below expects
            // it to turn into the tab character.
            formats.Add("Tabs").FieldSeparate = "Tab";

            var store = new SettingStore(Path.Combine(EditorSession.NewFolder(), "s.settings"));
            SeperatorFormats.SaveFormats(store, formats);
            // The store is written to disk before it is read through a new SettingStore on the
            // same file name, so the assertions see only what reached the file.
            store.Save();

            var loaded = new SeparatorFormatCollection();
            SeperatorFormats.LoadFormats(new SettingStore(store.FileName), loaded);
            Assert.Equal(2, loaded.Count);
            Assert.Equal("|", loaded["Pipe"].FieldSeparate);
            Assert.Equal("'", loaded["Pipe"].FieldOpen);
            Assert.False(loaded["Pipe"].FirstRowHeader);
            // The comma-separated extension string "psv,pipe" comes back split into two entries.
            Assert.Equal(new[] { "psv", "pipe" }, loaded["Pipe"].GetExtensions());
            Assert.Equal('\t', loaded["Tabs"].ToTokens().FieldSeparate);
        }

        [Fact]
        public void AnExtensionSavedByEditorExtensionsIsAFileFormatOfTheEditorAtItsNextStart()
        {
            var configHome = EditorSession.NewFolder();
            // Sets the variable for the whole process, pointing the config home at a folder made
            // for this test.
            System.Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
            var exe = Path.Combine(configHome, "Editor.exe");
            // An empty file is created so the path handed to the collection exists.
            File.WriteAllText(exe, string.Empty);
            var extensions = new ExtensionSeparatorCollection(
                Path.Combine(ExecutionContextCommon.DefaultUserDataPath, ExecutionContextCommon.AppSettingsFileName), "Associations", exe);
            var tdat = extensions.AddNew("tdat");
            tdat.FieldSeparate = ";";
            tdat.HasHeader = false;
            extensions.Save();

            using var session = EditorSession.Restart(configHome);
            var format = session.Ui(() => Editor.Shared.FormatList.Helper.SeperatorFormatHelper.FindFromPath(session.Context.SeparatorFormats, "a.tdat"));
            // The format found for "a.tdat" is named "Extension" followed by the extension.
            Assert.Equal("Extension tdat", format.Name);
            Assert.Equal(";", format.FieldSeparate);
            Assert.False(format.FirstRowHeader);
            Assert.Contains("*.tdat", session.Ui(() => session.Context.AscociatedFiles.MakeOpenFilter(true)));
        }
    }
}
