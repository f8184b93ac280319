/*
 * Checks line-break counting and conversion, and the mapping from the older LineBreak formats to
 * the new ones.
 */
using System;
using WelmeLio.Core.Text.Extensions;
using Xunit;
using OldLineBreak = WelmeLio.Core.Text.Common.LineBreak;

namespace Editor.Tests.Base
{
    /// <summary>Line-break counting and conversion.</summary>
    public class LineBreakTests
    {
        [Fact]
        public void CountBreaksCountsCrLfOnceAndLoneCrOrLfEach()
        {
            Assert.Equal(0, LineBreak.CountBreaks("one line"));
            // The pairs after a and d count once each, and the \n and \r count once each, giving
            // 4.
            Assert.Equal(4, LineBreak.CountBreaks("a\r\nb\nc\rd\r\n"));
            // \n followed by \r is not treated as a pair, so the two count separately.
            Assert.Equal(2, LineBreak.CountBreaks("\n\r"));
        }

        [Theory]
        [InlineData(LineBreak.Format.Auto, "a\r\nb\r\nc\r\n\r\nd")]
        [InlineData(LineBreak.Format.NewLine, "a\nb\nc\n\nd")]
        [InlineData(LineBreak.Format.Return, "a\rb\rc\r\rd")]
        public void ConvertBreaksRewritesEveryKind(LineBreak.Format format, string expected)
        {
            // The four breaks (\r\n, \n, \r\n, and the lone \r before d) all become the chosen
            // break; Auto writes \r\n. The \r\n directly followed by \r gives the blank line.
            Assert.Equal(expected, "a\r\nb\nc\r\n\rd".ConvertBreaks(format));
        }

        [Fact]
        public void EnvironmentFormatWritesEnvironmentNewLine()
        {
            Assert.Equal(Environment.NewLine, LineBreak.ToText(LineBreak.EnvironmentFormat));
        }

        [Fact]
        public void OldFormatMapsToTheSameBreak()
        {
            // RETURN_AND_LINEFEED maps to Auto, the format the conversion test shows writing \r\n.
            Assert.Equal(LineBreak.Format.Auto, OldLineBreak.ToFormat(OldLineBreak.Format.RETURN_AND_LINEFEED));
            Assert.Equal(LineBreak.Format.NewLine, OldLineBreak.ToFormat(OldLineBreak.Format.LINEFEED));
            Assert.Equal(LineBreak.Format.Return, OldLineBreak.ToFormat(OldLineBreak.Format.RETURN));
        }
    }
}
