/*
 * Checks small text helpers: wildcard masks turned into regular expressions, word counts, length
 * conversion between units, a replace rule that fills a row token, and the link processor that
 * turns addresses into HTML anchors.
 */
using WelmeLio.Core.Measurement.Distance;
using WelmeLio.Core.Measurement.Distance.Units.Machine;
using WelmeLio.Core.Text.Extensions;
using WelmeLio.Core.Text.RuleEngine.RuleProcessors;
using WelmeLio.Core.Text.TokenParser.Specialised;
using Xunit;

namespace Editor.Tests.Base
{
    /// <summary>Masks, word counts, unit conversion and the text rules of the toolbox and cell view.</summary>
    public class TextRuleTests
    {
        [Fact]
        public void WildcardMaskMatchesTheWholeNameIgnoringCase()
        {
            // The mask must match the whole name, so "my column_1" fails. "co.x" fails because the
            // mask needs an underscore followed by exactly one character.
            var mask = "co*_?".WildcardToRegex(true, true);
            Assert.Matches(mask, "Column_1");
            Assert.DoesNotMatch(mask, "my column_1");
            Assert.DoesNotMatch(mask, "co.x");
        }

        [Fact]
        public void WordCountCountsRunsOfNonBlanks()
        {
            Assert.Equal(3, "  one two\r\nthree ".WordCount());
            Assert.Equal(0, Format.WordCount(" \t"));
        }

        [Fact]
        public void LengthsConvertThroughInchesAndTheScreenDPI()
        {
            // Pixel.DPI is static shared state. At 96 DPI, 96 px is one inch, or 2.54 cm, and 2
            // inches are 192 px.
            Pixel.DPI = 96;
            Assert.Equal(2.54, LengthHelper.Convert(96, "px", "cm").Value, 6);
            Assert.Equal(192, Length<Pixel>.FromLength(LengthHelper.FromUnits(2, "IN")).Value, 6);
            // CleanUnit rejects a unit name it does not know.
            Assert.Equal(string.Empty, LengthHelper.CleanUnit("furlong"));
        }

        [Fact]
        public void ReplaceRuleMatchesLiterallyAndFillsTheRowToken()
        {
            // Matching ignores case and treats "a.b" as literal text, so "axb" does not match.
            // After MoveTo(4) the row token gives 5, one more than the position.
            var rule = new Processor_Replace("a.b", "#{ROW}$", false, false, false);
            var context = new ProcessorContext();
            context.MoveTo(4);
            Assert.True(rule.IsMatch("xA.By"));
            Assert.False(rule.IsMatch("axb"));
            Assert.Equal("x#5$y", rule.ProcessString(context, "xA.By"));
        }

        [Fact]
        public void LinkProcessorLinksBareAddressesAndReplacesBreaks()
        {
            var html = new LinkProcessor("<br/>").ProcessString("see www.x.org\r\n<a href=\"http://y.org\">http://y.org</a>");
            Assert.Equal("see <a href=\"http://www.x.org\">www.x.org</a><br/><a href=\"http://y.org\">http://y.org</a>", html);
        }
    }
}
