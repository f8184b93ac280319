/*
 * Keeps a cached list of a view's visible columns, in the order of View.ViewColumns, and answers
 * the IColumnCollection lookups from that list. Rebuild replaces the list and raises ColumnChange.
 * For a Removed change the event carries the column's position before the rebuild, and for other
 * changes its new position. Lookups by name or ID return null when no shown column matches.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using WelmeLio.Core.DynamicTable.Events;
using WelmeLio.Core.DynamicTable.Interfaces;

namespace WelmeLio.Core.DynamicTable.ReportSource.Views
{
    /// <summary>The shown columns of a view, in layout order (View.Columns).</summary>
    internal sealed class ViewColumnCollection : IColumnCollection
    {
        private readonly View _view;
        private List<Column> _shown = new List<Column>();

        internal ViewColumnCollection(View view)
        {
            _view = view;
        }

        public event ColumnChangeEventHandler ColumnChange;

        public int Count => _shown.Count;

        public Column this[int index] => _shown[index];

        /// <summary>
        /// The first shown column with that name wins, and the name must match exactly, case
        /// included.
        /// </summary>
        public Column this[string name] => _shown.FirstOrDefault(c => c.Name == name);

        public bool IsIndexInRange(int index) => index >= 0 && index < _shown.Count;

        public int IndexOf(Column column) => _shown.IndexOf(column);

        public Column FindID(uint id) => _shown.FirstOrDefault(c => c.ID == id);

        public string[] GetColumnNames() => _shown.Select(c => c.Name).ToArray();

        public IEnumerator<Column> GetEnumerator() => _shown.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>Takes the shown columns from the layout and reports the change (Removed with the old index).</summary>
        internal void Rebuild(ColumnChangeType change, Column column)
        {
            // This is read before the list is replaced, because a removed column is no longer in
            // the rebuilt list.
            var oldIndex = column == null ? -1 : _shown.IndexOf(column);
            _shown = _view.ViewColumns.Where(cv => cv.Visible).Select(cv => cv.Column).ToList();
            var index = change == ColumnChangeType.Removed ? oldIndex : column == null ? -1 : _shown.IndexOf(column);
            // A column that is not shown (hidden, or removed while hidden) raises no event. A null
            // column gives index -1 and always raises, as for a Cleared change.
            if (column != null && index < 0) return;
            ColumnChange?.Invoke(this, new ColumnChangeEventArgs(change, index));
        }
    }
}
