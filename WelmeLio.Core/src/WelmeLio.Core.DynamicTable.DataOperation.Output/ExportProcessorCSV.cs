/*
 * Builds delimited text one line at a time. Begin opens the storage and writes the header line.
 * Each WriteRow fills the shared line buffer field by field through AppendField, and WriteLine
 * hands the line to the storage. End closes the storage. Begin must come first, because it resets
 * the first-line flag that decides where row breaks go. Row breaks go between lines, not after
 * them, so the text has no trailing break unless AppendExtraLine is set.
 */
using System.Text;
using WelmeLio.Core.DynamicTable.DataOperation.Interfaces;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.Text.Extensions;
using WelmeLio.Core.TextTable.Shared;
using CommonLineBreak = WelmeLio.Core.Text.Common.LineBreak;

namespace WelmeLio.Core.DynamicTable.DataOperation.Output
{
    /// <summary>
    /// Writes delimited text. A field holding a separator, quote or line break (every field with
    /// AlwaysSurround) is quoted; a quote inside is written after the escape character, or doubled
    /// when there is none. Rows end with the row break, breaks inside cells become the cell break.
    /// </summary>
    public class ExportProcessorCSV : IExportProcessor
    {
        private readonly DelimeterSet _tokens;
        private readonly string _rowBreak;
        private readonly LineBreak.Format _cellBreak;
        private readonly StringBuilder _line = new StringBuilder();
        /// <summary>
        /// This stays true until a line is written. WriteLine puts a row break only before the
        /// second and later lines. End adds no extra break while it is still true, so an export
        /// with no header and no rows stays empty.
        /// </summary>
        private bool _first;

        public ExportProcessorCSV(IExportTextStorage storage, DelimeterSet tokens) : this(storage, tokens, LineBreak.Format.Auto, LineBreak.Format.Auto)
        {
        }

        public ExportProcessorCSV(IExportTextStorage storage, DelimeterSet tokens, LineBreak.Format rowBreak, LineBreak.Format cellBreak)
        {
            Storage = storage;
            _tokens = tokens;
            // The row break is turned into text once here. The cell break stays a format, because
            // ConvertBreaks takes the format for each field.
            _rowBreak = LineBreak.ToText(rowBreak);
            _cellBreak = cellBreak;
        }

        public ExportProcessorCSV(IExportTextStorage storage, DelimeterSet tokens, CommonLineBreak.Format rowBreak, CommonLineBreak.Format cellBreak)
            : this(storage, tokens, CommonLineBreak.ToFormat(rowBreak), CommonLineBreak.ToFormat(cellBreak))
        {
        }

        public IExportTextStorage Storage { get; }

        public bool IncludeHeaders { get; set; } = true;

        public bool AlwaysSurround { get; set; }

        /// <summary>Writes values as displayed (with the column format) rather than as edited.</summary>
        public bool UseDisplayFormat { get; set; }

        /// <summary>Ends the text with a row break after the last row.</summary>
        public bool AppendExtraLine { get; set; }

        public bool AddExtraLine
        {
            get => AppendExtraLine;
            set => AppendExtraLine = value;
        }

        public void Begin(ICellSource source)
        {
            _first = true;
            Storage.Open();
            if (!IncludeHeaders) return;
            _line.Clear();
            for (var c = 0; c < source.Columns.Count; c++) AppendField(c, source.Columns[c].Name);
            WriteLine();
        }

        public void WriteRow(ICellSource source, int row)
        {
            _line.Clear();
            for (var c = 0; c < source.Columns.Count; c++)
            {
                var column = source.Columns[c];
                var value = source[row, c];
                AppendField(c, UseDisplayFormat ? column.FormatValueForDisplay(value) : column.FormatValueForEdit(value));
            }
            WriteLine();
        }

        public void End()
        {
            if (AppendExtraLine && !_first) Storage.Write(_rowBreak);
            Storage.Close();
        }

        private void WriteLine()
        {
            if (!_first) Storage.Write(_rowBreak);
            _first = false;
            Storage.Write(_line.ToString());
        }

        private void AppendField(int index, string text)
        {
            // A separator goes before every field but the first; with no FieldSeparate the fields
            // run together.
            if (index > 0 && _tokens.FieldSeparate.HasValue) _line.Append(_tokens.FieldSeparate.Value);
            text ??= string.Empty;
            // Breaks are converted first, so the quoting test below sees the converted text.
            if (text.IndexOfAny(new[] { '\r', '\n' }) >= 0) text = text.ConvertBreaks(_cellBreak);
            var open = _tokens.FieldOpen;
            var close = _tokens.FieldClose ?? open;
            // With no open character a field is never quoted, even when it holds a separator or a
            // line break.
            if (!open.HasValue || !(AlwaysSurround || NeedsQuotes(text)))
            {
                _line.Append(text);
                return;
            }
            var escape = _tokens.EscapeCharacter;
            _line.Append(open.Value);
            foreach (var ch in text)
            {
                // Example with '"' as open and close and no escape: a"b becomes "a""b", because
                // the close character is doubled. With escape '\\', a"b becomes "a\"b", and an
                // open or escape character inside gets the prefix too. When the escape equals the
                // close, the close is doubled instead.
                if (escape.HasValue && escape != close && (ch == close || ch == open || ch == escape)) _line.Append(escape.Value);
                else if (ch == close) _line.Append(ch);
                _line.Append(ch);
            }
            _line.Append(close.Value);
        }

        private bool NeedsQuotes(string text)
        {
            foreach (var ch in text)
            {
                // Unset tokens are null and never equal a character, so they never force quotes.
                if (ch == '\r' || ch == '\n' || ch == _tokens.FieldSeparate || ch == _tokens.FieldOpen || ch == _tokens.FieldClose || ch == _tokens.EscapeCharacter) return true;
            }
            return false;
        }
    }
}
