/*
 * Checks that delimited text survives a read and write cycle. The file test loads UTF-16 text into
 * a Table through CSVReader and ImportFile. It hands the encoding, line breaks and trailing-line
 * flag that the reader detected to ExportProcessorCSV, then compares the written bytes with the
 * source. The other tests parse strings with CellBlock.FromDelimetedText.
 */
using System.IO;
using System.Linq;
using System.Text;
using WelmeLio.Core.Architecture.Threading.Background;
using WelmeLio.Core.DynamicTable.DataOperation.Input;
using WelmeLio.Core.DynamicTable.DataOperation.Output;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.TextTable.Shared;
using Xunit;

namespace Editor.Tests.TableModel
{
    public class CsvRoundTripTests
    {
        // Quoted separator, doubled quotes, an embedded line break, empty fields, a header row.
        private const string Text =
            "Name;Note;Value\r\n" +
            "\"Smith; John\";\"He said \"\"hi\"\"\";10\r\n" +
            "Jane;\"line one\r\nline two\";\r\n" +
            ";plain;3\r\n";

        private static DelimeterSet Tokens => new DelimeterSet { FieldOpen = '"', FieldClose = '"', FieldSeparate = ';' };

        /// <summary>
        /// Prepares the table, reads the file, then moves the result into the table. The reader is
        /// handed out so the caller can query what it detected and close it. With true the first
        /// row names the columns, as the header assertion shows, and 0 leaves cells uncut.
        /// </summary>
        private static Table Load(string path, Encoding encoding, DelimeterSet tokens, out CSVReader reader)
        {
            var table = new Table();
            reader = new CSVReader(path, encoding, tokens, true, 0);
            var import = new ImportFile(reader);
            import.InitialiseSync(table);
            import.LoadAsync(Monitor.Empty);
            import.TransferResultSync(table);
            return table;
        }

        private static string[][] Cells(Table table) =>
            table.Rows.Select(r => table.Columns.Select(c => (string)r[c]).ToArray()).ToArray();

        [Fact]
        public void ReadsQuotedFieldsAndWritesTheSameTextBack()
        {
            var source = Path.GetTempFileName();
            var copy = Path.GetTempFileName();
            try
            {
                File.WriteAllText(source, Text, Encoding.Unicode);
                // UTF-8 is asked for, yet the check below expects UTF-16, so the encoding found in
                // the file takes precedence over the argument.
                var table = Load(source, Encoding.UTF8, Tokens, out var reader);
                // Passing both breaks to the exporter lets it write CRLF between rows and inside
                // the Jane note alike.
                reader.EstimateLineBreaks(out var rowBreak, out var cellBreak);
                var encoding = reader.Encoding;
                var trailing = reader.HadTrailingLine;
                // The detected values are read out before the reader is closed.
                reader.Close();

                Assert.Equal(new[] { "Name", "Note", "Value" }, table.Columns.GetColumnNames());
                Assert.Equal(new[]
                {
                    new[] { "Smith; John", "He said \"hi\"", "10" },
                    new[] { "Jane", "line one\r\nline two", "" },
                    new[] { "", "plain", "3" },
                }, Cells(table));
                Assert.Equal(Encoding.Unicode.WebName, encoding.WebName);
                // Text ends with CRLF, so the flag is set and AppendExtraLine writes that last
                // break to the copy.
                Assert.True(trailing);

                using (var view = table.CreateSimpleView())
                {
                    var processor = new ExportProcessorCSV(new ExportStorageFileCSV(copy, encoding), Tokens, rowBreak, cellBreak)
                    {
                        IncludeHeaders = true,
                        AppendExtraLine = trailing,
                    };
                    new ExportPump(new ViewOriginalColumns(view), processor).ExecuteTask(Monitor.Empty);
                }

                // Equal bytes need the same UTF-16 byte-order mark and quoting of exactly the
                // fields the source quoted, meaning those with a separator, doubled quotes or a
                // line break, while empty fields stay bare.
                Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(copy));
                var again = Load(copy, Encoding.UTF8, Tokens, out reader);
                reader.Close();
                Assert.Equal(Cells(table), Cells(again));
            }
            finally
            {
                File.Delete(source);
                File.Delete(copy);
            }
        }

        [Fact]
        public void EscapeCharacterQuotesAQuoteAndNoHeaderNamesColumns()
        {
            var tokens = new DelimeterSet { FieldOpen = '"', FieldClose = '"', FieldSeparate = ',', EscapeCharacter = '\\' };
            // Inside quotes the backslash escapes a quote, giving a"b, and a doubled quote still
            // gives x"y. The unquoted C:\temp keeps its backslash. False means no header row, so
            // the columns get generated names.
            var block = WelmeLio.Core.DynamicTable.CellOperation.CellBlock.FromDelimetedText("\"a\\\"b\",C:\\temp\n\"x\"\"y\",", tokens, false, 0, out var trailing);

            Assert.False(trailing);
            Assert.Equal(new[] { "Column 1", "Column 2" }, block.Columns.GetColumnNames());
            Assert.Equal("a\"b", block[0, 0]);
            Assert.Equal("C:\\temp", block[0, 1]);
            Assert.Equal("x\"y", block[1, 0]);
            Assert.Equal("", block[1, 1]);

            var buffer = new ExportStorageBuffer();
            new ExportPump(block, new ExportProcessorCSV(buffer, tokens) { IncludeHeaders = false }).ExecuteTask(Monitor.Empty);
            var again = WelmeLio.Core.DynamicTable.CellOperation.CellBlock.FromDelimetedText(buffer.Result, tokens, false, 0, out _);
            Assert.Equal("a\"b", again[0, 0]);
            Assert.Equal("x\"y", again[1, 0]);
        }

        [Fact]
        public void CutsCellsAtTheMaximumSize()
        {
            var tokens = new DelimeterSet { FieldOpen = '"', FieldClose = '"', FieldSeparate = ',' };
            // A limit of 4 cuts abcdefgh to abcd, while xy, which is shorter than the limit, stays
            // whole. The closing CRLF sets the trailing flag.
            var block = WelmeLio.Core.DynamicTable.CellOperation.CellBlock.FromDelimetedText("abcdefgh,xy\r\n", tokens, false, 4, out var trailing);

            Assert.True(trailing);
            Assert.Equal("abcd", block[0, 0]);
            Assert.Equal("xy", block[0, 1]);
        }
    }
}
