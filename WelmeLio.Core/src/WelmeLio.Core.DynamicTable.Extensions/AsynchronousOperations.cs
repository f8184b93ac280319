using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using WelmeLio.Core.Architecture.Threading.Background;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.RowManipulation;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Text.RuleEngine.RuleProcessors;
using WelmeLio.Core.Text.Splitter.Interface;

namespace WelmeLio.Core.DynamicTable.Extensions
{
    /// <summary>
    /// Long bulk edits, run as background tasks (TaskCoordinator.StartCallback). The caller wraps
    /// each in Source.BeginCapture/EndCapture so it is one undo step. Each reports progress and
    /// stops early when the task is abandoned.
    /// </summary>
    public static class AsynchronousOperations
    {
        public struct ColumnsDeleteParams
        {
            public View View;
        }

        public struct RowsDeleteParams
        {
            public View View;
            /// <summary>The columns to test; null or empty for all the view's columns.</summary>
            public Column[] Columns;
            public bool MatchCase;
        }

        public struct FillLookupParams
        {
            public View View;
            public int StartRow;
            public int EndRow;
            public Column KeyColumn;
            public Column FillColumn;
            public Dictionary<object, object> LookupList;
            /// <summary>Written when the key is not in the list; null leaves the cell.</summary>
            public object MissingValue;
        }

        public struct FillProcessParams
        {
            public View View;
            public int StartRow;
            public int EndRow;
            public IRowProcessor Processor;
            public Column FillColumn;
        }

        public struct ReplaceLookupParams
        {
            public View Target;
            public ICellIterator CellIterator;
            public Dictionary<string, string> LookupList;
            public bool MatchCase;
            public bool MatchWholeWord;
        }

        public struct CellRuleOperationParams
        {
            public IReportSource Target;
            public ICellIterator CellIterator;
            public Processor_Base Processor;
        }

        public struct RowsMergeParams
        {
            public View View;
            public int StartRow;
            public int EndRow;
            public Column[] KeyColumns;
            public bool MatchCase;
            public string Separator;
        }

        public struct RowsSplitParams
        {
            public View View;
            public int StartRow;
            public int EndRow;
            public Column SplitColumn;
            public ISplitterToken SplitOn;
            /// <summary>The new rows copy the other cells of the row split.</summary>
            public bool CopyNew;
        }

        public struct ColumnMergeParams
        {
            public View View;
            public Column[] SourceColumns;
            public bool DeleteSource;
            public string Separator;
            public Column TargetColumn;
        }

        public struct ColumnSplitParams
        {
            public View View;
            public Column SplitColumn;
            public ISplitterToken SplitOn;
            public bool SkipEmpty;
            public Column[] TargetColumns;
        }

        /// <summary>Deletes the view's columns that are empty in every row of the view.</summary>
        public static void ColumnsDeleteEmpty(IMonitor monitor, ColumnsDeleteParams p)
        {
            var view = p.View;
            var columns = view.Columns.ToList();
            monitor.Initialise(columns.Count);
            var empty = new List<Column>();
            for (var i = 0; i < columns.Count && monitor.IsExecuting(); i++)
            {
                if (view.Rows.All(r => IsEmpty(r[columns[i]]))) empty.Add(columns[i]);
                monitor.UpdateProgress(i + 1);
            }
            if (monitor.IsExecuting()) Bulk(view, () => empty.ForEach(c => c.Delete()));
        }

        /// <summary>Deletes the view's rows that are empty in all the given columns.</summary>
        public static void RowsDeleteEmpty(IMonitor monitor, RowsDeleteParams p)
        {
            var columns = KeyColumns(p.View, p.Columns);
            DeleteRows(monitor, p.View, (row, seen) => columns.All(c => IsEmpty(row[c])));
        }

        /// <summary>Deletes the view's rows whose values in the given columns repeat an earlier row's.</summary>
        public static void RowsDeleteDuplicate(IMonitor monitor, RowsDeleteParams p)
        {
            var accessor = new RowAccessor(KeyColumns(p.View, p.Columns), p.MatchCase);
            DeleteRows(monitor, p.View, (row, seen) => !seen.Add(new RowCompRef(accessor, row)));
        }

        /// <summary>Sets the fill column from the lookup list entry for the key column's value.</summary>
        public static void FillLookup(IMonitor monitor, FillLookupParams p)
        {
            ForRows(monitor, p.View, p.StartRow, p.EndRow, row =>
            {
                var key = row[p.KeyColumn];
                if (key == null) return;
                if (!p.LookupList.TryGetValue(key, out var value) && !p.LookupList.TryGetValue(p.KeyColumn.FormatValueForEdit(key), out value))
                {
                    if (p.MissingValue == null) return;
                    value = p.MissingValue;
                }
                Put(row, p.FillColumn, value);
            });
        }

        /// <summary>Sets the fill column from the row processor.</summary>
        public static void FillProcess(IMonitor monitor, FillProcessParams p)
        {
            p.Processor.Initialise(p.View, p.StartRow, p.EndRow);
            try
            {
                ForRows(monitor, p.View, p.StartRow, p.EndRow, row => Put(row, p.FillColumn, p.Processor.ProcessRow(p.View, row)));
            }
            finally
            {
                p.Processor.Finalise(p.View);
            }
        }

        /// <summary>Replaces, in each cell of the iterator, every text of the lookup list with its replacement.</summary>
        public static void ReplaceLookup(IMonitor monitor, ReplaceLookupParams p)
        {
            var keys = p.LookupList.Keys.Where(k => k.Length > 0).OrderByDescending(k => k.Length).Select(Regex.Escape).ToList();
            if (keys.Count == 0) return;
            var pattern = p.MatchWholeWord ? @"\b(?:" + string.Join("|", keys) + @")\b" : string.Join("|", keys);
            var options = p.MatchCase ? RegexOptions.None : RegexOptions.IgnoreCase;
            var lookup = new Dictionary<string, string>(p.MatchCase ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase);
            foreach (var entry in p.LookupList) lookup[entry.Key] = entry.Value;
            var regex = new Regex(pattern, options);
            ForCells(monitor, p.Target.Source, p.CellIterator, text => regex.Replace(text, m => lookup.TryGetValue(m.Value, out var replace) ? replace ?? string.Empty : m.Value));
        }

        /// <summary>Runs the rule processor over each cell of the iterator.</summary>
        public static void CellApplyRule(IMonitor monitor, CellRuleOperationParams p)
        {
            var context = new ProcessorContext();
            var table = (p.Target as View)?.Source ?? (Table)p.Target;
            ForCells(monitor, table, p.CellIterator, text => p.Processor.ProcessString(context, text), row => context.MoveTo(row));
        }

        /// <summary>
        /// Merges the rows of the range with equal key values into the first of them: each other
        /// column gets the distinct non-empty values joined by the separator. The others are deleted.
        /// </summary>
        public static void RowsMerge(IMonitor monitor, RowsMergeParams p)
        {
            var view = p.View;
            var accessor = new RowAccessor(p.KeyColumns, p.MatchCase);
            var groups = new Dictionary<RowCompRef, List<Row>>();
            var order = new List<List<Row>>();
            var rows = Range(view, p.StartRow, p.EndRow);
            monitor.Initialise(rows.Count);
            for (var i = 0; i < rows.Count && monitor.IsExecuting(); i++)
            {
                var key = new RowCompRef(accessor, rows[i]);
                if (!groups.TryGetValue(key, out var group))
                {
                    groups[key] = group = new List<Row>();
                    order.Add(group);
                }
                group.Add(rows[i]);
                monitor.UpdateProgress(i + 1);
            }
            if (!monitor.IsExecuting()) return;
            var others = view.Source.Columns.Where(c => !p.KeyColumns.Contains(c)).ToList();
            Bulk(view, () =>
            {
                foreach (var group in order.Where(g => g.Count > 1))
                {
                    foreach (var column in others)
                    {
                        var values = group.Select(r => column.FormatValueForEdit(r[column])).Where(t => t.Length > 0).Distinct().ToList();
                        Put(group[0], column, string.Join(p.Separator ?? string.Empty, values));
                    }
                }
                view.Source.RemoveRows(order.SelectMany(g => g.Skip(1)).ToList());
            });
        }

        /// <summary>
        /// Splits the split column of each row of the range: the row keeps the first part and a
        /// new row below takes each other part (with the row's other cells when CopyNew).
        /// </summary>
        public static void RowsSplit(IMonitor monitor, RowsSplitParams p)
        {
            var view = p.View;
            var rows = Range(view, p.StartRow, p.EndRow);
            monitor.Initialise(rows.Count);
            Bulk(view, () =>
            {
                for (var i = 0; i < rows.Count && monitor.IsExecuting(); i++)
                {
                    var row = rows[i];
                    var parts = p.SplitOn.Split(p.SplitColumn.FormatValueForEdit(row[p.SplitColumn]));
                    if (parts.Length > 1)
                    {
                        var added = parts.Skip(1).Select(part =>
                        {
                            var copy = p.CopyNew ? view.Source.CopyRow(row) : view.Source.CreateRow();
                            view.Source.PutValue(copy, p.SplitColumn, part);
                            return copy;
                        }).ToArray();
                        Put(row, p.SplitColumn, parts[0]);
                        view.RowList.InsertRows(view.Rows.IndexOf(row) + 1, added);
                    }
                    monitor.UpdateProgress(i + 1);
                }
            });
        }

        /// <summary>Joins the non-empty values of the source columns into the target column (a new one when none).</summary>
        public static void ColumnsMerge(IMonitor monitor, ColumnMergeParams p)
        {
            var view = p.View;
            Bulk(view, () =>
            {
                var target = p.TargetColumn;
                if (target == null)
                {
                    var columns = view.Source.Columns;
                    var at = columns.IndexOf(p.SourceColumns[0]);
                    columns.Insert(at, string.Join(" ", p.SourceColumns.Select(c => c.Name)), null);
                    target = columns[at];
                }
                var rows = view.Rows.ToList();
                monitor.Initialise(rows.Count);
                for (var i = 0; i < rows.Count && monitor.IsExecuting(); i++)
                {
                    var row = rows[i];
                    Put(row, target, string.Join(p.Separator ?? string.Empty, p.SourceColumns.Select(c => c.FormatValueForEdit(row[c])).Where(t => t.Length > 0)));
                    monitor.UpdateProgress(i + 1);
                }
                if (p.DeleteSource && monitor.IsExecuting())
                {
                    foreach (var column in p.SourceColumns.Where(c => c != target)) column.Delete();
                }
            });
        }

        /// <summary>
        /// Splits the split column of each row: part i goes to target column i, the rest of the text
        /// (unsplit) to the final column, the last of TargetColumns. A null target is a new column
        /// after the split column; a null final column is added when some row has text left over.
        /// </summary>
        public static void ColumnSplit(IMonitor monitor, ColumnSplitParams p)
        {
            var view = p.View;
            var rows = view.Rows.ToList();
            var targets = p.TargetColumns.Take(p.TargetColumns.Length - 1).ToArray();
            var final = p.TargetColumns[p.TargetColumns.Length - 1];
            var at = view.Columns.IndexOf(p.SplitColumn) + 1;
            monitor.Initialise(rows.Count);
            Bulk(view, () =>
            {
                for (var c = 0; c < targets.Length; c++) targets[c] = targets[c] ?? view.ColumnAdd(at++);
                for (var i = 0; i < rows.Count && monitor.IsExecuting(); i++)
                {
                    var row = rows[i];
                    var rest = p.SplitColumn.FormatValueForEdit(row[p.SplitColumn]);
                    foreach (var target in targets)
                    {
                        string part = null;
                        while (part == null && rest != null)
                        {
                            var parts = p.SplitOn.Split(rest, 2);
                            part = p.SkipEmpty && parts[0].Length == 0 ? null : parts[0];
                            rest = parts.Length > 1 ? parts[1] : null;
                        }
                        Put(row, target, part);
                    }
                    if (p.SkipEmpty && rest?.Length == 0) rest = null;
                    if (final == null && rest != null) final = view.ColumnAdd(at);
                    if (final != null) Put(row, final, rest);
                    monitor.UpdateProgress(i + 1);
                }
            });
        }

        private static Column[] KeyColumns(View view, Column[] columns) => columns == null || columns.Length == 0 ? view.Columns.ToArray() : columns;

        private static List<Row> Range(View view, int start, int end) =>
            view.Rows.Skip(Math.Max(0, start)).Take(Math.Min(end, view.Rows.Count - 1) - Math.Max(0, start) + 1).ToList();

        private static void DeleteRows(IMonitor monitor, View view, Func<Row, HashSet<RowCompRef>, bool> delete)
        {
            var rows = view.Rows.ToList();
            var seen = new HashSet<RowCompRef>();
            var remove = new List<Row>();
            monitor.Initialise(rows.Count);
            for (var i = 0; i < rows.Count && monitor.IsExecuting(); i++)
            {
                if (delete(rows[i], seen)) remove.Add(rows[i]);
                if (i % 1000 == 0) monitor.UpdateProgress(i);
            }
            if (monitor.IsExecuting()) view.Source.RemoveRows(remove);
        }

        private static void ForRows(IMonitor monitor, View view, int start, int end, Action<Row> action)
        {
            var rows = Range(view, start, end);
            monitor.Initialise(rows.Count);
            Bulk(view, () =>
            {
                for (var i = 0; i < rows.Count && monitor.IsExecuting(); i++)
                {
                    action(rows[i]);
                    monitor.UpdateProgress(i + 1);
                }
            });
        }

        /// <summary>Rewrites the edit text of each cell of the iterator where the change gives a different text.</summary>
        private static void ForCells(IMonitor monitor, Table table, ICellIterator cells, Func<string, string> change, Action<int> moveTo = null)
        {
            cells.Wrap = false;
            monitor.Initialise(cells.Bounds.Size);
            var done = 0;
            table.BeginBulk();
            try
            {
                for (var valid = cells.MoveFirst(); valid && monitor.IsExecuting(); valid = cells.MoveNext())
                {
                    moveTo?.Invoke(cells.Position.Row);
                    var text = cells.FormatedValue;
                    var result = change(text);
                    if (result != text) cells.FormatedValue = result;
                    if (++done % 100 == 0) monitor.UpdateProgress(done);
                }
            }
            finally
            {
                table.EndBulk();
            }
        }

        private static void Bulk(View view, Action action)
        {
            view.Source.BeginBulk();
            try
            {
                action();
            }
            finally
            {
                view.Source.EndBulk();
            }
        }

        private static void Put(Row row, Column column, object value) => row.Table.PutValue(row, column, value);

        private static bool IsEmpty(object value) => value == null || value is DBNull || (value is string s && s.Trim().Length == 0);
    }
}
