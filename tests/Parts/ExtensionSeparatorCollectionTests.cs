/*
 * These tests check that an extension collection, built from a settings file, a section name and
 * an executable path, writes file associations on Save, lists them on Load and removes them on
 * Delete. Associations go into the registry's classes root, and per-extension tokens go into an
 * update settings file in the same folder. Each test instance gets its own temp folder holding an
 * empty executable. The constructor and Dispose both clear the registry keys the tests touch, so a
 * key left by an earlier run cannot change a result. Load builds a fresh collection on each call,
 * so later reads see only what Save persisted.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using WelmeLio.Core.Settings;
using WelmeLio.Editor.Extensions;
using Xunit;

namespace Editor.Tests.Parts
{
    /// <summary>The file-association tool (WelmeLio.Editor.Extensions) over a settings file in a temp folder and Mono's registry.</summary>
    public class ExtensionSeparatorCollectionTests : IDisposable
    {
        /// <summary>
        /// The random GUID suffix gives each test instance its own folder, since xUnit creates a
        /// new instance of the class for every test.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "ext-" + Guid.NewGuid().ToString("N"));
        private readonly string _settings;
        private readonly string _exe;

        public ExtensionSeparatorCollectionTests()
        {
            Directory.CreateDirectory(_folder);
            _settings = Path.Combine(_folder, "Application.settings");
            _exe = Path.Combine(_folder, "Editor.exe");
            // Empty content is enough, because the collection's constructor only needs the path to
            // exist; AMissingEditorExeIsRefused shows it throws FileNotFoundException otherwise.
            File.WriteAllText(_exe, string.Empty);
            RemoveAll();
        }

        public void Dispose()
        {
            RemoveAll();
            // The recursive delete also removes the settings file and the update file that Save
            // wrote into the folder.
            Directory.Delete(_folder, true);
        }

        private ExtensionSeparatorCollection Load()
        {
            var collection = new ExtensionSeparatorCollection(_settings, "Associations", _exe);
            collection.Load();
            return collection;
        }

        private static void RemoveAll()
        {
            // The two test extensions and the program's class key are deleted only when they open,
            // since DeleteSubKeyTree throws on a subkey that does not exist.
            foreach (var name in new[] { ".zcsv", ".zpsv", "WelmeLio.Editor" })
                if (Registry.ClassesRoot.OpenSubKey(name) != null) Registry.ClassesRoot.DeleteSubKeyTree(name);
        }

        /// <summary>
        /// A new store is opened on each call, so every assertion reads the update file as it is on
        /// disk at that moment.
        /// </summary>
        private Setting Update() =>
            new SettingStore(Path.Combine(_folder, "Editor.Associations.update")).GotoPath("Associations");

        [Fact]
        public void SaveAssociatesAndStoresTokens_LoadListsThem_DeleteRemovesThem()
        {
            var first = Load();
            // The dot and the upper case are dropped: the entry is checked below as ".zcsv" in the
            // registry and as "zcsv" in the list.
            var zcsv = first.AddNew(".ZCSV");
            zcsv.FieldSeparate = ",";
            zcsv.FieldOpen = "\"";
            first.AddNew("zpsv").FieldSeparate = "|";
            first.Save();

            // The default value of the extension's key names the program's class key.
            Assert.Equal("WelmeLio.Editor", Registry.ClassesRoot.OpenSubKey(".zcsv").GetValue(null));
            Assert.Equal(",", Update().GotoPath("zcsv").GetValue("FieldSeparate", string.Empty));

            var second = Load();
            // Only entries starting with "z" are compared, which leaves out the default extensions
            // the collection loads alongside the saved ones.
            Assert.Equal(new[] { "zcsv", "zpsv" }, second.Select(e => e.Extension).Where(e => e.StartsWith("z")).ToArray());
            Assert.True(second.First(e => e.Extension == "zpsv").AscociateFile);

            // Delete alone changes nothing outside the collection; after Save both the registry
            // key and the update entry must be gone.
            second.Delete("zpsv");
            second.Save();
            Assert.Null(Registry.ClassesRoot.OpenSubKey(".zpsv"));
            Assert.Null(Update().GotoPath("zpsv"));
            Assert.DoesNotContain(Load(), e => e.Extension == "zpsv");
        }

        [Fact]
        public void ResetRestoresTheDefaultsAndADeletedEntryKeepsItsEdits()
        {
            var collection = Load();
            var zcsv = collection.AddNew("zcsv");
            zcsv.FieldSeparate = ";";
            collection.Delete("zcsv");
            // Adding a name that was deleted without a Save returns the same object, so the ";"
            // set before Delete is still there.
            Assert.Same(zcsv, collection.AddNew("zcsv"));
            Assert.Equal(";", zcsv.FieldSeparate);

            collection.Reset();
            // Reset drops the added "zcsv" as well and leaves exactly these five defaults in this
            // order.
            Assert.Equal(new[] { "csv", "psv", "tab", "tsv", "txt" }, collection.Select(e => e.Extension).ToArray());
            Assert.Equal("Tab", collection.First(e => e.Extension == "tsv").FieldSeparate);
            Assert.False(collection.First(e => e.Extension == "txt").AscociateFile);
        }

        /// <summary>
        /// The check happens in the constructor, before any Load, so no settings file is needed for
        /// this test.
        /// </summary>
        [Fact]
        public void AMissingEditorExeIsRefused() =>
            Assert.Throws<FileNotFoundException>(() => new ExtensionSeparatorCollection(_settings, "Associations", _exe + ".missing"));
    }
}
