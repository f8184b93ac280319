// STAND-IN for Excel's automation object ("Excel.Application"): there is no Excel and no COM
// here. The editor finds this class by its ProgId. It keeps the cells it is given and, when made
// visible (where Excel would show the workbook), writes each workbook to a tab separated file in
// the folder named by EXCEL_STANDIN_OUTPUT, else in [temp]/ExcelStandIn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Editor.Stubs
{
    [ProgId("Excel.Application")]
    public class ExcelApplicationStandIn
    {
        private static int _bookCount;
        private bool _visible;

        public ExcelApplicationStandIn() => Workbooks = new ExcelWorkbooks();

        public ExcelWorkbooks Workbooks { get; }

        public bool UserControl { get; set; }

        /// <summary>Files written so far, newest last.</summary>
        public static List<string> WrittenFiles { get; } = new List<string>();

        public bool Visible
        {
            get => _visible;
            set
            {
                _visible = value;
                if (!value) return;
                var folder = Environment.GetEnvironmentVariable("EXCEL_STANDIN_OUTPUT");
                if (string.IsNullOrEmpty(folder)) folder = Path.Combine(Path.GetTempPath(), "ExcelStandIn");
                Directory.CreateDirectory(folder);
                foreach (var book in Workbooks.Books)
                {
                    var path = Path.Combine(folder, "Book" + Interlocked.Increment(ref _bookCount) + ".txt");
                    File.WriteAllText(path, book.ActiveSheet.ToText(), Encoding.UTF8);
                    lock (WrittenFiles) WrittenFiles.Add(path);
                    Console.WriteLine("Excel stand-in wrote " + path);
                }
            }
        }
    }

    public class ExcelWorkbooks
    {
        internal List<ExcelWorkbook> Books { get; } = new List<ExcelWorkbook>();

        public ExcelWorkbook Add()
        {
            var book = new ExcelWorkbook();
            Books.Add(book);
            return book;
        }
    }

    public class ExcelWorkbook
    {
        public ExcelWorksheet ActiveSheet { get; } = new ExcelWorksheet();
    }

    public class ExcelWorksheet
    {
        private readonly SortedDictionary<int, SortedDictionary<int, object>> _rows = new SortedDictionary<int, SortedDictionary<int, object>>();

        public ExcelWorksheet() => Cells = new ExcelRange(this);

        public ExcelRange Cells { get; }

        internal void Set(int row, int column, object value)
        {
            if (!_rows.TryGetValue(row, out var cells)) _rows[row] = cells = new SortedDictionary<int, object>();
            cells[column] = value;
        }

        /// <summary>Rows from 1 to the last used, cells tab separated from column 1.</summary>
        internal string ToText()
        {
            var sb = new StringBuilder();
            var lastRow = _rows.Count == 0 ? 0 : _rows.Keys.Max();
            for (var r = 1; r <= lastRow; r++)
            {
                if (_rows.TryGetValue(r, out var cells))
                {
                    var lastColumn = cells.Keys.Max();
                    sb.Append(string.Join("\t", Enumerable.Range(1, lastColumn).Select(c => cells.TryGetValue(c, out var v) ? Convert.ToString(v) : string.Empty)));
                }
                sb.Append('\n');
            }
            return sb.ToString();
        }
    }

    public class ExcelRange
    {
        private readonly ExcelWorksheet _sheet;
        private readonly int _row;
        private readonly int _column;

        internal ExcelRange(ExcelWorksheet sheet, int row = 0, int column = 0)
        {
            _sheet = sheet;
            _row = row;
            _column = column;
        }

        /// <summary>One cell; row and column count from 1.</summary>
        public ExcelRange this[int row, int column] => new ExcelRange(_sheet, row, column);

        public object Value2
        {
            set => _sheet.Set(_row, _column, value);
        }
    }
}
