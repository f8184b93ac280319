using System;
using System.Collections.Generic;
using System.Linq;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.DataOperation.Input;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;

namespace WelmeLio.Core.DynamicTable.Extensions
{
    /// <summary>
    /// Bulk edits of a view (or a table), in view positions: rows of view.Rows, columns of
    /// view.Columns. Every change goes to the table, so an open capture records it.
    /// </summary>
    public static class ViewExtensions
    {
        private static readonly Random _random = new Random();

        /// <summary>Adds a column before view column index (at the end when out of range) and returns it.</summary>
        public static Column ColumnAdd(this IReportSource source, int index) => Edit(source, view =>
        {
            var table = view.Source;
            var name = table.Columns.Count + 1;
            while (table.Columns.Contains("Column " + name)) name++;
            var at = TableColumnIndex(view, index);
            table.Columns.Insert(at, "Column " + name, null);
            return table.Columns[at];
        });

        public static void ColumnDelete(this IReportSource source, int index) => Edit(source, view => view.Columns[index].Delete());

        /// <summary>Deletes the selection's columns.</summary>
        public static void ColumnsDelete(this IReportSource source, IStoreEnumerator selection) => Edit(source, view =>
        {
            var bounds = Clip(view, selection.Bounds);
            foreach (var column in Enumerable.Range(bounds.LeftColumn, bounds.Width).Select(c => view.Columns[c]).ToList()) column.Delete();
        });

        /// <summary>Inserts the block's columns before view column index and fills them from the top row (adding rows as needed).</summary>
        public static void ColumnsInsert(this IReportSource source, int index, CellBlock block) => Edit(source, view =>
        {
            var table = view.Source;
            var at = TableColumnIndex(view, index);
            var added = new List<Column>();
            for (var c = 0; c < block.Columns.Count; c++)
            {
                table.Columns.Insert(at + c, block.Columns[c].Name, block.Columns[c]);
                added.Add(table.Columns[at + c]);
            }
            AddRows(view, block.Rows.Count);
            for (var r = 0; r < block.Rows.Count; r++)
            {
                for (var c = 0; c < added.Count; c++) Put(view.Rows[r], added[c], block[r, c]);
            }
        });

        public static void RowDelete(this IReportSource source, int row) => Edit(source, view => view.Source.RemoveRows(new[] { view.Rows[row] }));

        /// <summary>Deletes the selection's rows.</summary>
        public static void RowsDelete(this IReportSource source, IStoreEnumerator selection) => Edit(source, view =>
        {
            var bounds = Clip(view, selection.Bounds);
            view.Source.RemoveRows(Enumerable.Range(bounds.TopRow, bounds.Height).Select(r => view.Rows[r]).ToList());
        });

        /// <summary>Inserts the block's rows at view row index; block column c goes to view column c.</summary>
        public static void RowsInsert(this IReportSource source, int index, CellBlock block) => Edit(source, view =>
        {
            index = Math.Max(0, Math.Min(index, view.Rows.Count));
            view.Rows.InsertNew(index, block.Rows.Count);
            for (var r = 0; r < block.Rows.Count; r++)
            {
                for (var c = 0; c < block.Columns.Count && c < view.Columns.Count; c++) Put(view.Rows[index + r], view.Columns[c], block[r, c]);
            }
        });

        /// <summary>Appends count empty rows.</summary>
        public static void RowsInsertBlank(this IReportSource source, int count) => Edit(source, view => view.Rows.InsertNew(view.Rows.Count, count));

        /// <summary>Appends count rows of random values of each column's type.</summary>
        public static void RowsInsertRandom(this IReportSource source, int count) => Edit(source, view =>
        {
            var start = view.Rows.Count;
            view.Rows.InsertNew(start, count);
            for (var r = start; r < start + count; r++)
            {
                foreach (var column in view.Source.Columns) Put(view.Rows[r], column, RandomValue(column));
            }
        });

        /// <summary>Empties the selection's cells.</summary>
        public static void RangeBlank(this IReportSource source, IStoreEnumerator selection) =>
            Edit(source, view => ForCells(view, Clip(view, selection.Bounds), (r, c) => Put(view, r, c, null)));

        /// <summary>Copies the top row of the range down over the rest of it.</summary>
        public static void RangeFillDown(this IReportSource source, CellRect range) =>
            Edit(source, view => Fill(view, Clip(view, range), (b, r, c) => Tuple.Create(b.TopRow, c)));

        public static void RangeFillUp(this IReportSource source, CellRect range) =>
            Edit(source, view => Fill(view, Clip(view, range), (b, r, c) => Tuple.Create(b.BottomRow, c)));

        public static void RangeFillRight(this IReportSource source, CellRect range) =>
            Edit(source, view => Fill(view, Clip(view, range), (b, r, c) => Tuple.Create(r, b.LeftColumn)));

        public static void RangeFillLeft(this IReportSource source, CellRect range) =>
            Edit(source, view => Fill(view, Clip(view, range), (b, r, c) => Tuple.Create(r, b.RightColumn)));

        /// <summary>Fills the range from the row just above it.</summary>
        public static void RangeDuplicateFromAbove(this IReportSource source, CellRect range) =>
            Edit(source, view => Fill(view, Clip(view, range), (b, r, c) => Tuple.Create(b.TopRow - 1, c)));

        public static void RangeDuplicateFromBelow(this IReportSource source, CellRect range) =>
            Edit(source, view => Fill(view, Clip(view, range), (b, r, c) => Tuple.Create(b.BottomRow + 1, c)));

        public static void RangeDuplicateFromLeft(this IReportSource source, CellRect range) =>
            Edit(source, view => Fill(view, Clip(view, range), (b, r, c) => Tuple.Create(r, b.LeftColumn - 1)));

        public static void RangeDuplicateFromRight(this IReportSource source, CellRect range) =>
            Edit(source, view => Fill(view, Clip(view, range), (b, r, c) => Tuple.Create(r, b.RightColumn + 1)));

        /// <summary>Copies the range into the same-sized range just above it (as far as the view goes).</summary>
        public static void RangeDuplicateToAbove(this IReportSource source, CellRect range) => Edit(source, view => CopyRange(view, range, range.MoveVirtical(-range.Height)));

        public static void RangeDuplicateToBelow(this IReportSource source, CellRect range) => Edit(source, view => CopyRange(view, range, range.MoveVirtical(range.Height)));

        public static void RangeDuplicateToLeft(this IReportSource source, CellRect range) => Edit(source, view => CopyRange(view, range, range.MoveHorizontal(-range.Width)));

        public static void RangeDuplicateToRight(this IReportSource source, CellRect range) => Edit(source, view => CopyRange(view, range, range.MoveHorizontal(range.Width)));

        /// <summary>
        /// Moves the range's values down by count within the range. What falls off the end comes
        /// back at the start when rotate, otherwise the start is left empty.
        /// </summary>
        public static void RangeShiftDown(this IReportSource source, CellRect range, bool rotate, int count) => Shift(source, range, rotate, count, true);

        public static void RangeShiftUp(this IReportSource source, CellRect range, bool rotate, int count) => Shift(source, range, rotate, -count, true);

        public static void RangeShiftRight(this IReportSource source, CellRect range, bool rotate, int count) => Shift(source, range, rotate, count, false);

        public static void RangeShiftLeft(this IReportSource source, CellRect range, bool rotate, int count) => Shift(source, range, rotate, -count, false);

        /// <summary>
        /// Writes the block with its top left at the cell, adding rows past the end. With overwrite
        /// it goes over the cells there; without, those cells (in the block's columns, down to the
        /// last row) first move down to make room. With transparent, empty block cells leave the
        /// cells under them unchanged.
        /// </summary>
        public static void RangeInsert(this IReportSource source, Cell at, CellBlock block, bool overwrite, bool transparent) => Edit(source, view =>
        {
            var height = block.Rows.Count;
            var width = Math.Min(block.Columns.Count, view.Columns.Count - at.Column);
            if (height == 0 || width <= 0) return;
            var existing = view.Rows.Count;
            if (!overwrite && at.Row < existing)
            {
                view.Rows.InsertNew(existing, height);
                Shift(view, new CellRect(at.Row, view.Rows.Count - 1, at.Column, at.Column + width - 1), false, height, true);
            }
            AddRows(view, at.Row + height);
            for (var r = 0; r < height; r++)
            {
                for (var c = 0; c < width; c++)
                {
                    var value = block[r, c];
                    if (transparent && IsEmpty(value)) continue;
                    Put(view, at.Row + r, at.Column + c, value);
                }
            }
        });

        /// <summary>Puts the value in every cell of the selection (not an empty one when transparent).</summary>
        public static void RangeSetValue(this IReportSource source, IStoreEnumerator selection, object value, bool transparent) => Edit(source, view =>
        {
            if (transparent && IsEmpty(value)) return;
            ForCells(view, Clip(view, selection.Bounds), (r, c) => Put(view, r, c, value));
        });

        /// <summary>Puts rowData[i] in column Left + i of every row of the range.</summary>
        public static void RangeSetValues(this IReportSource source, CellRect range, object[] rowData, bool transparent) => Edit(source, view =>
        {
            ForCells(Clip(view, range), view, (b, r, c) =>
            {
                var i = c - b.LeftColumn;
                if (i < rowData.Length && !(transparent && IsEmpty(rowData[i]))) Put(view, r, c, rowData[i]);
            });
        });

        /// <summary>
        /// Writes the reader's records from view row row on: mappings[i] is the input field for
        /// table column i (-1 none; null maps fields to the view's columns by position). With
        /// spill new rows are inserted for the records, otherwise rows are overwritten and added past the end.
        /// </summary>
        public static void ReaderInsert(this IReportSource source, int row, CSVReader reader, int[] mappings, bool spill) => Edit(source, view =>
        {
            var targets = new List<KeyValuePair<Column, int>>();
            if (mappings != null && mappings.Length > 0)
            {
                for (var i = 0; i < mappings.Length && i < view.Source.Columns.Count; i++)
                {
                    if (mappings[i] >= 0) targets.Add(new KeyValuePair<Column, int>(view.Source.Columns[i], mappings[i]));
                }
            }
            else
            {
                targets.AddRange(view.Columns.Select((c, i) => new KeyValuePair<Column, int>(c, i)));
            }
            var records = new List<string[]>();
            var fields = new List<string>();
            while (reader.ReadData(fields)) records.Add(fields.ToArray());
            row = Math.Max(0, Math.Min(row, view.Rows.Count));
            if (spill) view.Rows.InsertNew(row, records.Count);
            else AddRows(view, row + records.Count);
            for (var r = 0; r < records.Count; r++)
            {
                foreach (var target in targets)
                {
                    if (target.Value < records[r].Length) Put(view.Rows[row + r], target.Key, records[r][target.Value]);
                }
            }
        });

        /// <summary>Names the table's columns after the values of view row row, then deletes the row.</summary>
        public static void MakeRowHeader(View view, int row) => Edit(view, v =>
        {
            var header = v.Rows[row];
            var columns = v.Source.Columns;
            for (var c = 0; c < columns.Count; c++)
            {
                var name = columns[c].FormatValueForEdit(header[columns[c]]);
                columns[c].Name = string.IsNullOrEmpty(name) ? "Column " + (c + 1) : name;
            }
            v.Source.RemoveRows(new[] { header });
        });

        /// <summary>Inserts a first row holding the column names.</summary>
        public static void MakeHeaderRow(View view) => Edit(view, v =>
        {
            v.Rows.InsertNew(0, 1);
            foreach (var column in v.Source.Columns) Put(v.Rows[0], column, column.Name);
        });

        /// <summary>The cell's value as display text.</summary>
        public static string GetFormatedValue(this IReportSource source, ICell cell) =>
            source.Columns[cell.Column].FormatValueForDisplay(source[cell.Row, cell.Column]);

        /// <summary>The cell's place for messages: "row R, column C", counted from 1.</summary>
        public static string MaleDisplayString(this ICell cell) =>
            "row " + Cell.FromICell(cell).MakeRowName("all") + ", column " + Cell.FromICell(cell).MakeColumnName("all");

        /// <summary>Stores text in the cell, converted to the column's type.</summary>
        public static void SetTextValue(this IReportSource source, ICell cell, string text) =>
            CellIterator.SetCell(source, cell.Row, cell.Column, text);

        /// <summary>Runs an edit on the view (a table gets a passing plain view), holding per-cell notices.</summary>
        private static void Edit(IReportSource source, Action<View> edit) => Edit(source, view =>
        {
            edit(view);
            return 0;
        });

        private static T Edit<T>(IReportSource source, Func<View, T> edit)
        {
            var view = source as View;
            var temporary = view == null;
            if (temporary) view = ((Table)source).CreateSimpleView();
            view.Source.BeginBulk();
            try
            {
                return edit(view);
            }
            finally
            {
                view.Source.EndBulk();
                if (temporary) view.Dispose();
            }
        }

        private static void Shift(IReportSource source, CellRect range, bool rotate, int count, bool vertical) =>
            Edit(source, view => Shift(view, Clip(view, range), rotate, count, vertical));

        private static void Shift(View view, CellRect range, bool rotate, int count, bool vertical)
        {
            if (range.IsEmpty()) return;
            var length = vertical ? range.Height : range.Width;
            var lines = vertical ? range.Width : range.Height;
            for (var line = 0; line < lines; line++)
            {
                Func<int, Tuple<int, int>> at = i => vertical ? Tuple.Create(range.TopRow + i, range.LeftColumn + line) : Tuple.Create(range.TopRow + line, range.LeftColumn + i);
                var values = Enumerable.Range(0, length).Select(i => view[at(i).Item1, at(i).Item2]).ToArray();
                for (var i = 0; i < length; i++)
                {
                    var from = i - count;
                    var value = rotate ? values[((from % length) + length) % length] : from >= 0 && from < length ? values[from] : null;
                    Put(view, at(i).Item1, at(i).Item2, value);
                }
            }
        }

        /// <summary>Sets each cell of bounds from the cell the map gives (skipped when outside the view).</summary>
        private static void Fill(View view, CellRect bounds, Func<CellRect, int, int, Tuple<int, int>> from)
        {
            if (bounds.IsEmpty()) return;
            var values = new Dictionary<Tuple<int, int>, object>();
            ForCells(view, bounds, (r, c) =>
            {
                var cell = from(bounds, r, c);
                if (view.RowInRange(cell.Item1) && view.Columns.IsIndexInRange(cell.Item2)) values[Tuple.Create(r, c)] = view[cell.Item1, cell.Item2];
            });
            foreach (var value in values) Put(view, value.Key.Item1, value.Key.Item2, value.Value);
        }

        private static void CopyRange(View view, CellRect range, CellRect target)
        {
            range = Clip(view, range);
            var values = new Dictionary<Tuple<int, int>, object>();
            ForCells(view, range, (r, c) => values[Tuple.Create(r - range.TopRow, c - range.LeftColumn)] = view[r, c]);
            ForCells(view, Clip(view, target), (r, c) =>
            {
                if (values.TryGetValue(Tuple.Create(r - target.TopRow, c - target.LeftColumn), out var value)) Put(view, r, c, value);
            });
        }

        private static void ForCells(View view, CellRect bounds, Action<int, int> action) => ForCells(bounds, view, (b, r, c) => action(r, c));

        private static void ForCells(CellRect bounds, View view, Action<CellRect, int, int> action)
        {
            for (var r = bounds.TopRow; r <= bounds.BottomRow; r++)
            {
                for (var c = bounds.LeftColumn; c <= bounds.RightColumn; c++) action(bounds, r, c);
            }
        }

        /// <summary>The part of the rectangle inside the view.</summary>
        private static CellRect Clip(View view, CellRect bounds) => new CellRect(
            Math.Max(0, bounds.TopRow), Math.Min(view.Rows.Count - 1, bounds.BottomRow),
            Math.Max(0, bounds.LeftColumn), Math.Min(view.Columns.Count - 1, bounds.RightColumn));

        private static void AddRows(View view, int count)
        {
            if (count > view.Rows.Count) view.Rows.InsertNew(view.Rows.Count, count - view.Rows.Count);
        }

        /// <summary>The table position for view column index (the end when out of range).</summary>
        private static int TableColumnIndex(View view, int index) =>
            view.Columns.IsIndexInRange(index) ? view.Source.Columns.IndexOf(view.Columns[index]) : view.Source.Columns.Count;

        private static void Put(View view, int row, int column, object value) => Put(view.Rows[row], view.Columns[column], value);

        private static void Put(Row row, Column column, object value) => row.Table.PutValue(row, column, value);

        private static bool IsEmpty(object value) => value == null || value is DBNull || (value is string s && s.Length == 0);

        private static object RandomValue(Column column)
        {
            var type = column.SystemType;
            lock (_random)
            {
                if (type == typeof(string)) return new string(Enumerable.Range(0, _random.Next(3, 12)).Select(i => (char)('a' + _random.Next(26))).ToArray());
                if (type == typeof(bool)) return _random.Next(2) == 1;
                if (type == typeof(DateTime)) return DateTime.Today.AddDays(-_random.Next(3650));
                if (type == typeof(TimeSpan)) return TimeSpan.FromMinutes(_random.Next(24 * 60));
                if (type == typeof(decimal) || type == typeof(double) || type == typeof(float)) return Math.Round(_random.NextDouble() * 1000, 2);
                if (type == typeof(object)) return _random.Next(1000).ToString();
                return _random.Next(short.MaxValue);
            }
        }
    }
}
