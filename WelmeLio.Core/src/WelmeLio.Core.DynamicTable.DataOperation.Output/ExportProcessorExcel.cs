/*
 * Writes into a new spreadsheet instead of text, so Storage is null. Begin creates the sheet and
 * fills the header row, WriteRow sets the cells of one row, and End shows the sheet.
 */
using WelmeLio.Core.DynamicTable.DataOperation.Interfaces;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Windows.COMWrapper;

namespace WelmeLio.Core.DynamicTable.DataOperation.Output
{
    /// <summary>Writes the rows into a new Excel sheet and shows it.</summary>
    public class ExportProcessorExcel : IExportProcessor
    {
        private ExcelSheet _sheet;
        private int _offset;

        public IExportTextStorage Storage => null;

        public bool IncludeHeaders { get; set; } = true;

        public void Begin(ICellSource source)
        {
            _sheet = Excel.Instance.NewSheet();
            // Sheet rows count from 1. With headers in row 1, source row 0 lands in row 2; without
            // headers it lands in row 1.
            _offset = IncludeHeaders ? 2 : 1;
            if (!IncludeHeaders) return;
            for (var c = 0; c < source.Columns.Count; c++) _sheet.SetCell(1, c + 1, source.Columns[c].Name);
        }

        public void WriteRow(ICellSource source, int row)
        {
            for (var c = 0; c < source.Columns.Count; c++)
            {
                var value = source[row, c];
                // Null cells are skipped and stay blank.
                if (value != null) _sheet.SetCell(row + _offset, c + 1, value);
            }
        }

        public void End() => _sheet?.Show();
    }
}
