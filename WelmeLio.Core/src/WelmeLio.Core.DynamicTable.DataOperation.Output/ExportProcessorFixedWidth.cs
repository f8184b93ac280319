using System.Text;
using WelmeLio.Core.DynamicTable.DataOperation.Interfaces;
using WelmeLio.Core.DynamicTable.Interfaces;

namespace WelmeLio.Core.DynamicTable.DataOperation.Output
{
    /// <summary>
    /// Writes each column padded with spaces (or cut) to its width in characters; a column with no
    /// width is written as it is. Line breaks inside cells become spaces.
    /// </summary>
    public class ExportProcessorFixedWidth : IExportProcessor
    {
        private readonly ColumnCharWidthCollection _widths;
        private bool _first;

        public ExportProcessorFixedWidth(IExportTextStorage storage, ColumnCharWidthCollection widths)
        {
            Storage = storage;
            _widths = widths;
        }

        public IExportTextStorage Storage { get; }

        public bool IncludeHeaders { get; set; } = true;

        /// <summary>Ends the text with a line break after the last row.</summary>
        public bool AddExtraLine { get; set; }

        /// <summary>Writes values as displayed (with the column format) rather than as edited.</summary>
        public bool UseDataFormat { get; set; }

        public void Begin(ICellSource source)
        {
            _first = true;
            Storage.Open();
            if (!IncludeHeaders) return;
            var line = new StringBuilder();
            foreach (var column in source.Columns) Append(line, column, column.Name);
            WriteLine(line);
        }

        public void WriteRow(ICellSource source, int row)
        {
            var line = new StringBuilder();
            for (var c = 0; c < source.Columns.Count; c++)
            {
                var column = source.Columns[c];
                var value = source[row, c];
                Append(line, column, UseDataFormat ? column.FormatValueForDisplay(value) : column.FormatValueForEdit(value));
            }
            WriteLine(line);
        }

        public void End()
        {
            if (AddExtraLine && !_first) Storage.Write("\r\n");
            Storage.Close();
        }

        private void WriteLine(StringBuilder line)
        {
            if (!_first) Storage.Write("\r\n");
            _first = false;
            Storage.Write(line.ToString());
        }

        private void Append(StringBuilder line, ReportSource.Column column, string text)
        {
            text = (text ?? string.Empty).Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ');
            if (!_widths.Contains(column))
            {
                line.Append(text);
                return;
            }
            var width = _widths[column];
            line.Append(text.Length > width ? text.Substring(0, width) : text.PadRight(width));
        }
    }
}
