using System;
using System.Collections.Generic;
using System.Linq;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.Events;
using WelmeLio.Core.DynamicTable.Interfaces;

namespace WelmeLio.Core.DynamicTable.ReportSource.Views
{
    /// <summary>
    /// A window on a table: some or all of its rows in the view's own order (sortable) and its
    /// columns in the view's layout. Edits made through a view go to the table, so they are captured.
    /// </summary>
    public abstract class View : IReportSource, IDisposable
    {
        private string _name;
        private bool _disposed;

        protected View(Table source, IEnumerable<Row> rows, bool followsTable)
        {
            Source = source;
            RowList = new ViewRowCollection(this) { Items = rows.ToList() };
            FollowsTable = followsTable;
            ViewColumns = new ColumnViewCollection(this);
            ColumnList = new ViewColumnCollection(this);
            ColumnList.Rebuild(ColumnChangeType.Cleared, null);
            Source.AddView(this);
            Source.NameChanged += Source_NameChanged;
        }

        public event EventHandler NameChanged;

        public Table Source { get; }

        public IColumnCollection Columns => ColumnList;

        public IRowCollection Rows => RowList;

        public ColumnViewCollection ViewColumns { get; }

        /// <summary>The view's own name, or the table's while none is set.</summary>
        public string Name
        {
            get => _name ?? Source.Name;
            set
            {
                if (value == _name) return;
                _name = value;
                NameChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public object this[int row, Column column] => RowList.Items[row][column];

        public object this[int row, int column] => RowList.Items[row][ColumnList[column]];

        internal ViewColumnCollection ColumnList { get; }

        internal ViewRowCollection RowList { get; }

        /// <summary>True while the rows are in table order, so table changes keep them there.</summary>
        internal bool FollowsTable { get; set; }

        public object GetValue(int row, Column column) => this[row, column];

        public object GetValue(int row, int column) => this[row, column];

        public string GetFormatedValue(Row row, Column column) => column.FormatValueForDisplay(row[column]);

        public string GetFormatedValue(int row, Column column) => GetFormatedValue(RowList.Items[row], column);

        public string GetFormatedValue(int row, int column) => GetFormatedValue(RowList.Items[row], ColumnList[column]);

        /// <summary>Stores value in the cell, converted to the column's type.</summary>
        public void SetValue(int row, int column, object value) => Source.SetValue(RowList.Items[row], ColumnList[column], value);

        /// <summary>Stores value in every cell the iterator covers.</summary>
        public void SetValue(ICellIterator cells, object value)
        {
            Source.BeginBulk();
            try
            {
                foreach (var cell in cells.Cells()) SetValue(cell.Row, cell.Column, value);
            }
            finally
            {
                Source.EndBulk();
            }
        }

        public bool RowInRange(int row) => RowList.IsIndexInRange(row);

        public void Dispose()
        {
            if (_disposed) return;
            _disposed = true;
            Source.NameChanged -= Source_NameChanged;
            Source.RemoveView(this);
        }

        /// <summary>Whether a row the table gained belongs in this view.</summary>
        protected virtual bool Accepts(Row row) => true;

        /// <summary>Replaces the rows; followsTable tells whether they are in table order.</summary>
        protected void SetRows(List<Row> rows, bool followsTable)
        {
            RowList.Items = rows;
            FollowsTable = followsTable;
            RowList.ResetSort();
            RowList.RaiseBlockChange(rows.Count == 0 ? RowBlockChangeType.Cleared : RowBlockChangeType.Replaced);
        }

        /// <summary>Called once the table's rows were put in this view's order.</summary>
        internal void FollowTable()
        {
            FollowsTable = true;
            RowList.ResetSort();
        }

        internal void OnRowsInserted(int tableIndex, Row[] rows, int position)
        {
            var items = RowList.Items;
            if (position >= 0)
            {
                position = Math.Min(position, items.Count);
                items.InsertRange(position, rows);
                RowList.RaiseRowChange(RowChangeType.Insert, position, rows.Length);
                return;
            }
            var accepted = rows.Where(Accepts).ToList();
            if (accepted.Count == 0) return;
            var tableRows = ((RowCollection)Source.Rows).Items;
            if (FollowsTable && tableIndex >= 0 && tableIndex + rows.Length == tableRows.Count)
            {
                items.AddRange(accepted);
                RowList.RaiseRowChange(RowChangeType.Insert, items.Count - accepted.Count, accepted.Count);
                return;
            }
            // Each new row goes after the nearest row before it in table order that the view shows.
            var added = new HashSet<Row>(accepted);
            var shown = new HashSet<Row>(items);
            var front = new List<Row>();
            var after = new Dictionary<Row, List<Row>>();
            Row last = null;
            foreach (var row in tableRows)
            {
                if (added.Contains(row))
                {
                    if (last == null) front.Add(row);
                    else (after.TryGetValue(last, out var list) ? list : after[last] = new List<Row>()).Add(row);
                }
                else if (shown.Contains(row))
                {
                    last = row;
                }
            }
            var result = new List<Row>(items.Count + accepted.Count);
            result.AddRange(front);
            foreach (var row in items)
            {
                result.Add(row);
                if (after.TryGetValue(row, out var list)) result.AddRange(list);
            }
            RowList.Items = result;
            RowList.RaiseBlockChange(RowBlockChangeType.Replaced);
        }

        /// <summary>Takes the removed rows out; returns those the view showed with their positions before, ascending.</summary>
        internal List<KeyValuePair<int, Row>> OnRowsRemoved(HashSet<Row> removed)
        {
            var taken = RowList.Take(removed);
            if (taken.Count == 0) return taken;
            if (RowList.Count == 0) RowList.RaiseBlockChange(RowBlockChangeType.Cleared);
            else RowList.RaiseRowChange(RowChangeType.Delete, taken[0].Key, taken.Count);
            return taken;
        }

        /// <summary>Puts rows back at the positions OnRowsRemoved gave for them.</summary>
        internal void OnRowsRestored(List<KeyValuePair<int, Row>> rows)
        {
            if (rows.Count == 0) return;
            RowList.PutBack(rows);
            RowList.RaiseRowChange(RowChangeType.Insert, rows[0].Key, rows.Count);
        }

        internal void OnRowOrderChanged()
        {
            if (!FollowsTable) return;
            var shown = new HashSet<Row>(RowList.Items);
            RowList.Items = ((RowCollection)Source.Rows).Items.Where(shown.Contains).ToList();
            RowList.RaiseBlockChange(RowBlockChangeType.Replaced);
        }

        /// <summary>A cell of row changed; null for many rows at once.</summary>
        internal void OnCellsChanged(Row row)
        {
            if (row == null) RowList.RaiseBlockChange(RowBlockChangeType.Replaced);
            else RowList.RaiseRowChange(RowChangeType.Change, -1, 1);
        }

        internal void OnColumnChanged(ColumnChangeType change, Column column) => ViewColumns.OnSourceColumnChanged(change, column);

        /// <summary>Puts the rows back in table order.</summary>
        internal void RestoreTableOrder()
        {
            var shown = new HashSet<Row>(RowList.Items);
            SetRows(((RowCollection)Source.Rows).Items.Where(shown.Contains).ToList(), true);
        }

        private void Source_NameChanged(object sender, EventArgs e)
        {
            if (_name == null) NameChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>The rows of a view; inserts and removals go to the table at the matching place.</summary>
    internal sealed class ViewRowCollection : RowCollection
    {
        private readonly View _view;

        internal ViewRowCollection(View view) : base(view.Source)
        {
            _view = view;
        }

        public override Row GetFromID(ulong id)
        {
            var row = Table.FindRow(id);
            return row != null && Items.Contains(row) ? row : null;
        }

        /// <summary>Deletes the view's rows from the table.</summary>
        public override void Clear() => Table.RemoveRows(Items.ToArray());

        public override void ApplyOrigionalRowOrder() => _view.RestoreTableOrder();

        internal override void InsertRows(int index, Row[] rows)
        {
            var tableRows = ((RowCollection)Table.Rows).Items;
            var tableIndex = index < Items.Count ? tableRows.IndexOf(Items[index]) : tableRows.Count;
            Table.InsertRows(tableIndex, rows, _view, index);
        }

        /// <summary>
        /// Takes the new order. A moved block of a view in table order moves in the table too; a
        /// sort changes only the view.
        /// </summary>
        internal override void Reorder(List<Row> order, bool move)
        {
            if (move && _view is ViewTable && _view.FollowsTable)
            {
                Table.SetRowOrder(order);
                return;
            }
            Items = order;
            _view.FollowsTable = false;
            RaiseBlockChange(RowBlockChangeType.Replaced);
        }
    }
}
