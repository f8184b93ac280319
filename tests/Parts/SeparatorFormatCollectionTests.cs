/*
 * These tests cover the separator format list: its default set, lookup by name, path and
 * extension, ordinals, change events, and how stored token text becomes characters. Each test
 * builds its own collection, so the tests share no state.
 */
using System.Linq;
using Editor.Shared.FormatList;
using Editor.Shared.FormatList.Helper;
using Xunit;

namespace Editor.Tests.Parts
{
    /// <summary>The separator-format list (Editor.Shared.FormatList) and its token conversion.</summary>
    public class SeparatorFormatCollectionTests
    {
        [Fact]
        public void DefaultsHoldOneClipboardDefaultAndDropTheFormatWithoutSeparator()
        {
            var formats = new SeparatorFormatCollection();
            // ResetDefaults fills the list with six formats, exactly one of them marked as the
            // clipboard default.
            formats.ResetDefaults();

            Assert.Equal("Tab Separated", formats.FindClipboardDefault().Name);
            Assert.Equal(6, formats.Count);
            // RemoveInvalid takes out "Text Only", the default without a field separator, and
            // leaves five.
            formats.RemoveInvalid();
            Assert.False(formats.Contains("Text Only"));
            // The extensions come back in the list's own order, which puts "tsv" before "tab".
            Assert.Equal(new[] { "csv", "psv", "tsv", "tab", "txt" }, formats.GetAllExtensions().ToArray());
        }

        [Fact]
        public void AddRemoveAndFindByNameKeepOrdinalsAndRaiseEvents()
        {
            var formats = new SeparatorFormatCollection();
            var changes = new System.Collections.Generic.List<SeparatorFormatChangeType>();
            formats.SeparatorFormatChange += (s, e) => changes.Add(e.Change);

            // Names are compared with extra spaces removed and case ignored, so "  Comma   list "
            // is found as "COMMA LIST".
            var comma = formats.Add("  Comma   list ");
            var pipe = formats.Add("Pipe");
            Assert.Same(comma, formats["COMMA LIST"]);

            // Removing renumbers the ordinals: the removed format gets -1 and "Pipe" moves from 1
            // to 0. The event list shows Removing raised before Removed.
            formats.Remove("comma list");
            Assert.Equal(-1, comma.Ordinal);
            Assert.Equal(0, pipe.Ordinal);
            Assert.Null(formats["Comma list"]);
            Assert.Equal(new[] { SeparatorFormatChangeType.Added, SeparatorFormatChangeType.Added,
                SeparatorFormatChangeType.Removing, SeparatorFormatChangeType.Removed }, changes.ToArray());
        }

        [Fact]
        public void FindFromPathReusesAKnownExtensionOrAddsADefault()
        {
            var formats = new SeparatorFormatCollection();
            formats.ResetDefaults();
            // The extension is taken from the file name and matched regardless of case, so ".PSV"
            // finds "Pipe Separated".
            Assert.Equal("Pipe Separated", formats.FindFromPath("/data/a.PSV").Name);

            // An unknown extension adds a new format named "Default " plus the extension. Looking
            // up ".dat" with its dot afterwards returns that same object.
            var added = formats.FindFromPath("/data/a.dat");
            Assert.Equal("Default dat", added.Name);
            Assert.Same(added, formats.FindFromExtension(".dat"));
        }

        [Fact]
        public void ToTokensDecodesNamesAndEmptyTokens()
        {
            // The empty FieldClose and the unset EscapeCharacter both come back as null. The named
            // token "Tab" decodes to '\t', while FieldSeparateString keeps the name.
            var format = new SeparatorFormat("x") { FieldOpen = "\"", FieldClose = "", FieldSeparate = "Tab" };
            var tokens = format.ToTokens();

            Assert.Equal('"', tokens.FieldOpen);
            Assert.Null(tokens.FieldClose);
            Assert.Equal('\t', tokens.FieldSeparate);
            Assert.Null(tokens.EscapeCharacter);
            Assert.Equal("Tab", tokens.FieldSeparateString);
        }
    }
}
