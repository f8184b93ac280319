using System;
using System.Collections.Generic;
using System.Linq;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.Events;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Capture;
using WelmeLio.Core.DynamicTable.ReportSource.Views;

namespace WelmeLio.Core.DynamicTable.ReportSource
{
    /// <summary>
    /// A document's data: ordered columns and rows. Every change is marked dirty, recorded in the
    /// open EditCapture (BeginCapture..EndCapture) and passed on to the table's views.
    /// </summary>
    public class Table : IReportSource, IDisposable
    {
        private readonly ColumnCollection _columns;
        private readonly TableRowCollection _rows;
        private readonly Dictionary<ulong, Row> _ids = new Dictionary<ulong, Row>();
        private readonly List<View> _views = new List<View>();
        private readonly Stack<EditCapture> _captures = new Stack<EditCapture>();
        private ulong _nextRowID = 1;
        private string _name = string.Empty;
        private bool _dirty;
        private int _bulk;
        private bool _bulkChanged;

        public Table() : this(null)
        {
        }

        /// <summary>A table with copies of the given columns (names, types and formats).</summary>
        public Table(ColumnCollection columns)
        {
            _columns = new ColumnCollection { Table = this };
            _rows = new TableRowCollection(this);
            if (columns != null)
            {
                foreach (var column in columns) _columns.AddCopy(column.Name, column);
            }
            _dirty = false;
        }

        public event EventHandler NameChanged;

        public ColumnCollection Columns => _columns;

        IColumnCollection ICellSource.Columns => _columns;

        public IRowCollection Rows => _rows;

        public string Name
        {
            get => _name;
            set
            {
                if (value == _name) return;
                _name = value ?? string.Empty;
                NameChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Counts the changes of shape: rows or columns added, removed or reordered.</summary>
        public int StructureChangeCount { get; private set; }

        public object this[Row row, Column column] => row[column];

        object ICellSource.this[int row, int column] => _rows[row][_columns[column]];

        /// <summary>Stores value in the row, converted to the column's type (kept as it is when it does not convert).</summary>
        public void SetValue(Row row, Column column, object value) => SetValueRaw(row, column, column.ConvertValue(value));

        public string GetFormatedValue(Row row, Column column) => column.FormatValueForDisplay(row[column]);

        /// <summary>A new empty row of this table; it joins the table through Rows.Add.</summary>
        public Row CreateRow() => new Row(this, _nextRowID++, _columns.NextSlot);

        public ViewTable CreateSimpleView() => new ViewTable(this);

        /// <summary>Starts recording changes; captures may nest, an inner one is also kept in the outer.</summary>
        public void BeginCapture() => _captures.Push(new EditCapture(this));

        public EditCapture EndCapture()
        {
            var capture = _captures.Pop();
            if (_captures.Count > 0) _captures.Peek().Append(capture);
            return capture;
        }

        public bool IsDirty() => _dirty;

        public void SetDirty() => _dirty = true;

        public void ResetDirty() => _dirty = false;

        /// <summary>Removes all rows and columns.</summary>
        public void Clear()
        {
            Empty();
            _columns.Clear();
        }

        /// <summary>Removes all rows, keeping the columns.</summary>
        public void Empty() => RemoveRows(_rows.Items.ToArray());

        /// <summary>Puts the table's rows in the view's order (rows the view lacks go last).</summary>
        public void AlignRows(ViewTable view)
        {
            var inView = new HashSet<Row>(view.Rows);
            var order = view.Rows.Where(r => r.Table == this && r.Attached).ToList();
            order.AddRange(_rows.Items.Where(r => !inView.Contains(r)));
            SetRowOrder(order);
            view.FollowTable();
        }

        /// <summary>Appends the block's rows, column by column position.</summary>
        public void TransferDataFrom(CellBlock block)
        {
            var source = block.Source;
            var count = Math.Min(source.Columns.Count, _columns.Count);
            var rows = new Row[source.Rows.Count];
            for (var r = 0; r < rows.Length; r++)
            {
                var row = rows[r] = CreateRow();
                var from = source.Rows[r];
                for (var c = 0; c < count; c++) row.SetRaw(_columns[c].Slot, _columns[c].ConvertValue(from[source.Columns[c]]));
            }
            InsertRows(_rows.Count, rows, null, -1);
        }

        /// <summary>A free copy of the columns to edit; ApplyColumnChanges puts the edit back.</summary>
        public ColumnCollection CopyColumns() => _columns.Copy();

        /// <summary>
        /// Makes the columns match an edited copy from CopyColumns: columns missing from it are
        /// deleted, changed ones updated, new ones added, all put in its order. True when anything changed.
        /// </summary>
        public bool ApplyColumnChanges(ColumnCollection edited)
        {
            EditCapture capture;
            BeginCapture();
            try
            {
                var editedIDs = new HashSet<uint>(edited.Select(c => c.ID));
                foreach (var column in _columns.Items.Where(c => !editedIDs.Contains(c.ID)).ToList()) _columns.Remove(column);
                for (var i = 0; i < edited.Count; i++)
                {
                    var change = edited[i];
                    var column = _columns.FindID(change.ID);
                    if (column == null || change.Slot != column.Slot)
                    {
                        _columns.InsertColumn(i, ColumnCollection.CopyOf(change, change.Name));
                        continue;
                    }
                    if (column.Name != change.Name || column.ColumnType != change.ColumnType || column.Format != change.Format || column.ReadOnly != change.ReadOnly)
                    {
                        _columns.ChangeProperties(column, new ColumnProperties(change));
                    }
                    _columns.Move(column, i);
                }
            }
            finally
            {
                capture = EndCapture();
            }
            return capture.ChangeCount > 0;
        }

        public void Dispose()
        {
            foreach (var view in _views.ToList()) view.Dispose();
            _views.Clear();
            _ids.Clear();
            _rows.Items.Clear();
        }

        internal bool Capturing => _captures.Count > 0;

        internal Row FindRow(ulong id) => _ids.TryGetValue(id, out var row) ? row : null;

        internal Row CopyRow(Row source)
        {
            var row = CreateRow();
            foreach (var column in _columns) row.SetRaw(column.Slot, source[column]);
            return row;
        }

        /// <summary>Marks the table dirty and records the change in the open capture.</summary>
        internal void Record(CapturedChange change)
        {
            _dirty = true;
            if (change != null && _captures.Count > 0) _captures.Peek().Add(change);
        }

        internal void AddView(View view) => _views.Add(view);

        internal void RemoveView(View view) => _views.Remove(view);

        /// <summary>Holds per-cell change notices; EndBulk sends one for all.</summary>
        internal void BeginBulk() => _bulk++;

        internal void EndBulk()
        {
            if (--_bulk > 0 || !_bulkChanged) return;
            _bulkChanged = false;
            _rows.RaiseBlockChange(RowBlockChangeType.Replaced);
            foreach (var view in _views.ToList()) view.OnCellsChanged(null);
        }

        /// <summary>Sets a value of a row not yet in the table, converted to the column's type.</summary>
        internal void SetNewRowValue(Row row, Column column, object value) => row.SetRaw(column.Slot, column.ConvertValue(value));

        /// <summary>Stores the value converted to the column's type, as SetValue does.</summary>
        internal void PutValue(Row row, Column column, object value) => SetValueRaw(row, column, column.ConvertValue(value));

        /// <summary>Stores an already converted value.</summary>
        internal void SetValueRaw(Row row, Column column, object value)
        {
            var old = row.GetRaw(column.Slot);
            if (Equals(old, value)) return;
            row.SetRaw(column.Slot, value);
            if (!row.Attached) return;
            Record(Capturing ? new CellChange(row, column, old) : null);
            if (_bulk > 0)
            {
                _bulkChanged = true;
                return;
            }
            _rows.RaiseRowChange(RowChangeType.Change, -1, 1);
            foreach (var view in _views.ToList()) view.OnCellsChanged(row);
        }

        /// <summary>Converts a column's values after its type changed; values that do not convert become null.</summary>
        internal void ConvertColumn(Column column)
        {
            BeginBulk();
            try
            {
                foreach (var row in _rows.Items)
                {
                    column.TryConvertType(row.GetRaw(column.Slot), out var converted);
                    SetValueRaw(row, column, converted);
                }
            }
            finally
            {
                EndBulk();
            }
        }

        /// <summary>Inserts rows at a table position; origin is the view that asked, with its own position.</summary>
        internal void InsertRows(int index, Row[] rows, View origin, int originPosition)
        {
            if (rows.Length == 0) return;
            foreach (var row in rows) Attach(row);
            _rows.Items.InsertRange(index, rows);
            StructureChangeCount++;
            Record(Capturing ? new RowsInsertedChange(rows) : null);
            _rows.RaiseRowChange(RowChangeType.Insert, index, rows.Length);
            foreach (var view in _views.ToList()) view.OnRowsInserted(index, rows, view == origin ? originPosition : -1);
        }

        /// <summary>Puts rows back at their former positions (ascending), in the table and in the views that showed them.</summary>
        internal void InsertRowsAt(List<KeyValuePair<int, Row>> rows, Dictionary<View, List<KeyValuePair<int, Row>>> shown)
        {
            foreach (var pair in rows) Attach(pair.Value);
            _rows.PutBack(rows);
            StructureChangeCount++;
            var inserted = rows.Select(p => p.Value).ToArray();
            Record(Capturing ? new RowsInsertedChange(inserted) : null);
            _rows.RaiseRowChange(RowChangeType.Insert, rows[0].Key, rows.Count);
            foreach (var view in _views.ToList())
            {
                if (shown.TryGetValue(view, out var positions)) view.OnRowsRestored(positions);
                else view.OnRowsInserted(-1, inserted, -1);
            }
        }

        internal void RemoveRows(ICollection<Row> rows)
        {
            if (rows.Count == 0) return;
            var remove = new HashSet<Row>(rows);
            var removed = _rows.Take(remove);
            if (removed.Count == 0) return;
            foreach (var pair in removed)
            {
                pair.Value.Attached = false;
                _ids.Remove(pair.Value.ID);
            }
            StructureChangeCount++;
            var change = Capturing ? new RowsRemovedChange(removed) : null;
            Record(change);
            if (_rows.Count == 0) _rows.RaiseBlockChange(RowBlockChangeType.Cleared);
            else _rows.RaiseRowChange(RowChangeType.Delete, removed[0].Key, removed.Count);
            foreach (var view in _views.ToList())
            {
                var shown = view.OnRowsRemoved(remove);
                change?.Shown(view, shown);
            }
        }

        internal void SetRowOrder(IList<Row> order)
        {
            Record(Capturing ? new RowOrderChange(_rows.Items.ToArray()) : null);
            _rows.Items = new List<Row>(order);
            StructureChangeCount++;
            _rows.RaiseBlockChange(RowBlockChangeType.Replaced);
            foreach (var view in _views.ToList()) view.OnRowOrderChanged();
        }

        internal void OnColumnChanged(ColumnChangeType change, int index, Column column)
        {
            StructureChangeCount++;
            foreach (var view in _views.ToList()) view.OnColumnChanged(change, column);
        }

        private void Attach(Row row)
        {
            if (row.Table != this) throw new ArgumentException("The row belongs to another table.");
            if (row.Attached) throw new ArgumentException("The row is already in the table.");
            row.Attached = true;
            _ids[row.ID] = row;
        }
    }
}
