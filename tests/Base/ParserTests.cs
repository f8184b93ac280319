/*
 * Checks TextDataReader with the separated, line and fixed-width cell parsers. It covers quoting,
 * escaping, blank lines, header rows, trailing breaks, line-break estimation and fixed-width
 * column detection. ReadAll drains a reader into one array per record, and Parse builds a reader
 * with no header row over a string.
 */
using System.Collections.Generic;
using System.IO;
using WelmeLio.Core.Text.Extensions;
using WelmeLio.Core.Text.TabularParser;
using WelmeLio.Core.Text.TabularParser.Parser;
using WelmeLio.Core.TextTable.Shared;
using Xunit;

namespace Editor.Tests.Base
{
    /// <summary>Separated and fixed-width parsing of text into records.</summary>
    public class ParserTests
    {
        private static List<string[]> ReadAll(TextDataReader reader)
        {
            var records = new List<string[]>();
            while (reader.Read()) records.Add(reader.GetValues());
            return records;
        }

        private static List<string[]> Parse(string text, DelimeterSet tokens) =>
            ReadAll(new TextDataReader(new StringReader(text), new CellParserSeparated(tokens), false));

        [Fact]
        public void QuotedFieldsHoldSeparatorsAndDoubledQuotes()
        {
            // The comma before \r\n yields a final empty field, and doubled quotes inside quotes
            // give one quote, so there are four fields.
            var records = Parse("a,\"b,c\",\"say \"\"hi\"\"\",\r\n", TokenSet.CreateCSV());
            Assert.Equal(new[] { new[] { "a", "b,c", "say \"hi\"", "" } }, records);
        }

        [Fact]
        public void QuotedFieldsHoldLineBreaks()
        {
            // Both \r\n and \n inside quotes stay in the field as written, while the unquoted \n
            // after x ends the first record.
            var records = Parse("\"1\r\n2\",x\n\"3\n4\",y", TokenSet.CreateCSV());
            Assert.Equal(new[] { new[] { "1\r\n2", "x" }, new[] { "3\n4", "y" } }, records);
        }

        [Fact]
        public void EscapeCharacterMakesTheNextCharacterLiteral()
        {
            var tokens = new DelimeterSet { FieldOpen = '"', FieldClose = '"', FieldSeparate = ';', EscapeCharacter = '\\' };
            // The text reads "a\"b";c\;d. The backslash keeps the quote inside the quoted field
            // and the semicolon inside the unquoted one.
            Assert.Equal(new[] { new[] { "a\"b", "c;d" } }, Parse("\"a\\\"b\";c\\;d", tokens));
        }

        [Fact]
        public void DifferentOpenAndCloseTokensQuote()
        {
            var tokens = new DelimeterSet { FieldOpen = '[', FieldClose = ']', FieldSeparate = '|' };
            // With [ and ] as open and close tokens, the doubled ]] inside brackets gives a single
            // ], as doubled quotes do.
            Assert.Equal(new[] { new[] { "a|b", "c]d", "e" } }, Parse("[a|b]|[c]]d]|e", tokens));
        }

        [Fact]
        public void WithoutQuoteTokenQuotesAreText()
        {
            // The tab set has no quote token, so the tab between the quotes still splits the text
            // and the quote characters stay in the fields.
            Assert.Equal(new[] { new[] { "\"a", "b\"" } }, Parse("\"a\tb\"", TokenSet.CreateTAB()));
        }

        [Fact]
        public void BlankLineIsARecordWithoutFields()
        {
            // The records are a, the blank line, and b; the blank line gives no fields at all
            // rather than one empty field.
            var records = Parse("a\r\n\r\nb", TokenSet.CreateCSV());
            Assert.Equal(3, records.Count);
            Assert.Empty(records[1]);
        }

        [Fact]
        public void FirstRowHeaderIsKeptApartFromTheRecords()
        {
            using var reader = new TextDataReader(new StringReader("h1,h2\n1,2\n"), new CellParserSeparated(TokenSet.CreateCSV()), true);
            var records = ReadAll(reader);
            Assert.Equal(new[] { "h1", "h2" }, reader.Header);
            Assert.Equal(new[] { new[] { "1", "2" } }, records);
        }

        [Fact]
        public void SkipNextDropsAnEncodingHeaderLineBeforeTheHeader()
        {
            // SkipNext drops the first line before the header is taken, so h becomes the header
            // and 1 the first record.
            using var reader = new TextDataReader(new StringReader("#encoding=UTF-8\nh\n1\n"), new CellParserSeparated(TokenSet.CreateCSV()), true);
            reader.SkipNext();
            Assert.True(reader.Read());
            Assert.Equal(new[] { "h" }, reader.Header);
            Assert.Equal("1", reader[0]);
        }

        [Theory]
        [InlineData("a\r\nb\r\n", true)]
        [InlineData("a\r\nb", false)]
        [InlineData("a\n\n", true)]
        public void TrailingLineIsABreakAtTheEnd(string text, bool trailing)
        {
            using var reader = new TextDataReader(new StringReader(text), new CellParserSeparated(TokenSet.CreateCSV()), false);
            ReadAll(reader);
            Assert.Equal(trailing, reader.HadTrailingLine);
        }

        [Fact]
        public void LineBreaksAreEstimatedSeparatelyForRowsAndCells()
        {
            // Rows end in \r\n twice and \n once, while the cells hold \n. The row format comes
            // out Auto (\r\n) and the cell format NewLine.
            using var reader = new TextDataReader(new StringReader("\"a\nb\",1\r\n\"c\nd\",2\r\ne,3\n"), new CellParserSeparated(TokenSet.CreateCSV()), false);
            ReadAll(reader);
            reader.EstimateLineBreaks(out var row, out var cell);
            Assert.Equal(LineBreak.Format.Auto, row);
            Assert.Equal(LineBreak.Format.NewLine, cell);
        }

        [Fact]
        public void LineParserGivesEachLineWholeAndNoFieldForABlankLine()
        {
            // The line parser ignores quotes, so the open quote after the comma does not carry the
            // field past \r\n.
            var records = ReadAll(new TextDataReader(new StringReader("a,\"b\r\n\r\nc"), new CellParserLine(), false));
            Assert.Equal(new[] { new[] { "a,\"b" }, new string[0], new[] { "c" } }, records);
        }

        [Fact]
        public void FixedWidthLinesAreCutAtTheDivisionsAndTrimmed()
        {
            // Add takes division positions, not widths. The values 6, 3 and the repeated 3 leave
            // divisions at 3 and 6 and three columns, so "ab c  12" cuts into "ab ", "c  " and
            // "12" before trimming. The last column takes the rest of the line, and the short "q"
            // gets empty cells.
            var columns = new FixedWidthColumnCollection();
            columns.Add(6);
            columns.Add(3);
            columns.Add(3);
            var records = ReadAll(new TextDataReader(new StringReader("ab c  12\nxyz   3456789\nq\n"), new CellParserFixedWidth(columns), false));
            Assert.Equal(new[] { new[] { "ab", "c", "12" }, new[] { "xyz", "", "3456789" }, new[] { "q", "", "" } }, records);
        }

        [Fact]
        public void FixedWidthDivisionsAreDetectedWhereAllLinesAreBlank()
        {
            var columns = new FixedWidthColumnCollection();
            // In every non-empty line, columns 4 to 6 and 10 to 11 are blank, and a division falls
            // just after each run: at 7, where Age starts, and at 12, where City starts. The empty
            // line constrains nothing.
            columns.Detect(new StringReader("Name   Age  City\nBob     42  Paris\n\nAl       7  Rome\n"));
            Assert.Equal(new[] { 7, 12 }, columns);
        }
    }
}
