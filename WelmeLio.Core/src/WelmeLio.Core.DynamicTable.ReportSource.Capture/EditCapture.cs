/*
 * Records a table's edits as a list of change objects, each holding just what a Table call needs
 * to restore the state before it. The table appends them through Add and Append while a capture is
 * open. ReverseChanges opens a new capture on the same table and applies the reversals newest
 * first, so the Table calls they make are recorded again and returned as the redo capture.
 */
using System.Collections.Generic;
using WelmeLio.Core.DynamicTable.ReportSource.Views;

namespace WelmeLio.Core.DynamicTable.ReportSource.Capture
{
    /// <summary>
    /// The changes made to a table between Table.BeginCapture and EndCapture, in order.
    /// ReverseChanges undoes them and returns the capture of that undo, which redoes them.
    /// </summary>
    public class EditCapture
    {
        /// <summary>
        /// The table that records into this capture and that each Reverse acts on.
        /// </summary>
        private readonly Table _table;
        /// <summary>
        /// Oldest change first.
        /// </summary>
        private readonly List<CapturedChange> _changes = new List<CapturedChange>();

        internal EditCapture(Table table)
        {
            _table = table;
        }

        public int ChangeCount => _changes.Count;

        /// <summary>True when a cell value was changed.</summary>
        public bool HasCells() => _changes.Exists(c => c is CellChange);

        public EditCapture ReverseChanges()
        {
            // Opened before any reversal so the Table calls made by each Reverse go into this new
            // capture, which EndCapture below returns.
            _table.BeginCapture();
            // EndBulk sits in finally, so bulk mode is closed even when a Reverse throws.
            _table.BeginBulk();
            try
            {
                // Newest first, so each change is undone on the state it left behind: a cell set
                // from 0 to 1 and then to 2 goes back to 1, then to 0.
                for (var i = _changes.Count - 1; i >= 0; i--) _changes[i].Reverse(_table);
            }
            finally
            {
                _table.EndBulk();
            }
            return _table.EndCapture();
        }

        internal void Add(CapturedChange change) => _changes.Add(change);

        /// <summary>
        /// Copies the other capture's changes to the end of this list in their order; the other
        /// capture's list is left as it is.
        /// </summary>
        internal void Append(EditCapture inner) => _changes.AddRange(inner._changes);
    }

    /// <summary>One recorded change; Reverse puts back the state before it (and is captured itself).</summary>
    internal abstract class CapturedChange
    {
        internal abstract void Reverse(Table table);
    }

    internal sealed class CellChange : CapturedChange
    {
        private readonly Row _row;
        private readonly Column _column;
        private readonly object _old;

        internal CellChange(Row row, Column column, object old)
        {
            _row = row;
            _column = column;
            _old = old;
        }

        internal override void Reverse(Table table) => table.SetValueRaw(_row, _column, _old);
    }

    internal sealed class RowsInsertedChange : CapturedChange
    {
        /// <summary>
        /// The same Row objects that were inserted, so reversing removes exactly those rows.
        /// </summary>
        private readonly Row[] _rows;

        internal RowsInsertedChange(Row[] rows)
        {
            _rows = rows;
        }

        internal override void Reverse(Table table) => table.RemoveRows(_rows);
    }

    /// <summary>Rows taken out of the table and their positions before, ascending, in the table and in each view.</summary>
    internal sealed class RowsRemovedChange : CapturedChange
    {
        private readonly List<KeyValuePair<int, Row>> _rows;
        /// <summary>
        /// Row positions per view, added through Shown after construction; a second call for the
        /// same view replaces its list.
        /// </summary>
        private readonly Dictionary<View, List<KeyValuePair<int, Row>>> _shown = new Dictionary<View, List<KeyValuePair<int, Row>>>();

        internal RowsRemovedChange(List<KeyValuePair<int, Row>> rows)
        {
            _rows = rows;
        }

        internal void Shown(View view, List<KeyValuePair<int, Row>> rows) => _shown[view] = rows;

        /// <summary>
        /// Both the table positions and the view positions are handed back, so the rows can return
        /// to their places in each.
        /// </summary>
        internal override void Reverse(Table table) => table.InsertRowsAt(_rows, _shown);
    }

    internal sealed class RowOrderChange : CapturedChange
    {
        /// <summary>
        /// The full row order from before the change, so reversing restores it in one call.
        /// </summary>
        private readonly Row[] _order;

        internal RowOrderChange(Row[] order)
        {
            _order = order;
        }

        internal override void Reverse(Table table) => table.SetRowOrder(_order);
    }

    internal sealed class ColumnInsertedChange : CapturedChange
    {
        private readonly Column _column;

        internal ColumnInsertedChange(Column column)
        {
            _column = column;
        }

        internal override void Reverse(Table table) => table.Columns.Remove(_column);
    }

    internal sealed class ColumnRemovedChange : CapturedChange
    {
        private readonly Column _column;
        /// <summary>
        /// The index the column had when removed, so it goes back to the same place.
        /// </summary>
        private readonly int _index;

        internal ColumnRemovedChange(Column column, int index)
        {
            _column = column;
            _index = index;
        }

        internal override void Reverse(Table table) => table.Columns.InsertColumn(_index, _column);
    }

    internal sealed class ColumnMovedChange : CapturedChange
    {
        private readonly Column _column;
        /// <summary>
        /// The index the column was moved from; reversing moves it back there.
        /// </summary>
        private readonly int _from;

        internal ColumnMovedChange(Column column, int from)
        {
            _column = column;
            _from = from;
        }

        internal override void Reverse(Table table) => table.Columns.Move(_column, _from);
    }

    /// <summary>Name, type and format before a change; restoring them converts no values.</summary>
    internal sealed class ColumnPropertiesChange : CapturedChange
    {
        private readonly Column _column;
        private readonly ColumnProperties _old;

        internal ColumnPropertiesChange(Column column, ColumnProperties old)
        {
            _column = column;
            _old = old;
        }

        internal override void Reverse(Table table) => table.Columns.ChangeProperties(_column, _old, false);
    }
}
