/*
 * Checks three splitters by the parts each returns for a given input: a fixed separator, every
 * form of line break, and a regular expression.
 */
using WelmeLio.Core.Text.Splitter;
using Xunit;

namespace Editor.Tests.Base
{
    /// <summary>The splitters used to split cells into rows or columns.</summary>
    public class SplitterTests
    {
        [Fact]
        public void StringSplitterSplitsAtEachSeparatorKeepingEmptyParts()
        {
            // Four colons hold two separators back to back, so an empty part is kept between "a"
            // and "b". Input without the separator comes back as one part, tab included.
            Assert.Equal(new[] { "a", "", "b" }, new StringSplitter("::").Split("a::::b"));
            Assert.Equal(new[] { "x\ty" }, new StringSplitter(",").Split("x\ty"));
        }

        [Fact]
        public void NewLineSplitterSplitsAtEveryKindOfBreak()
        {
            Assert.Equal(new[] { "a", "b", "c", "d" }, new NewLineSplitter().Split("a\r\nb\nc\rd"));
        }

        [Fact]
        public void RegexSplitterSplitsAtMatchesAndIgnoresGroups()
        {
            // The captured group (;|,) does not show up among the parts, and the spaces around
            // each separator go with it.
            Assert.Equal(new[] { "a", "b", "c" }, new RegexSplitter(@"\s*(;|,)\s*").Split("a , b;c"));
        }
    }
}
