/*
 * Holds one ColumnView per table column, in the view's display order, and keeps it in step with
 * the table, the grid's width container and the view's list of shown columns. Each single change
 * raises ColumnViewChanged with a change type and an index, then calls View.ColumnList.Rebuild so
 * the shown columns follow. Whole-list changes go through Reset, which raises Reset with index -1
 * and rebuilds from scratch. ColumnView calls Move, OnVisibleChanged and OnUpdated through its
 * Owner, and the view calls OnSourceColumnChanged when the table's columns change. Widths live in
 * each ColumnView while no container is attached, and in the container while one is.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using WelmeLio.Core.DynamicTable.Events;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;

namespace WelmeLio.Core.DynamicTable.ReportSource.Views
{
    /// <summary>
    /// The column layout of a view: every column of the table, in the view's order, each shown or
    /// hidden. The shown ones make up View.Columns.
    /// </summary>
    public class ColumnViewCollection : IEnumerable<ColumnView>
    {
        private readonly View _view;
        private readonly List<ColumnView> _items = new List<ColumnView>();
        /// <summary>
        /// Null while no grid is attached.
        /// </summary>
        private IColumnWidthContainer _widths;

        internal ColumnViewCollection(View view)
        {
            _view = view;
            // The layout starts in table order with every column shown.
            foreach (var column in view.Source.Columns) _items.Add(new ColumnView(this, column));
        }

        public event ColumnViewChangedEventHandler ColumnViewChanged;

        public int Count => _items.Count;

        public ColumnView this[int index] => _items[index];

        /// <summary>
        /// The grid's width container. While attached, widths are read from and written to it;
        /// attaching hands it the widths set on the view, detaching keeps the grid's widths.
        /// </summary>
        public IColumnWidthContainer ColumnWidths
        {
            get => _widths;
            set
            {
                // Assigning the same container again copies nothing in either direction.
                if (value == _widths) return;
                if (_widths != null)
                {
                    // Before the old container goes, its widths are copied into each view so the
                    // grid's widths are kept.
                    foreach (var cv in _items) cv.OwnWidth = _widths.GetWidth(cv.Column);
                }
                _widths = value;
                if (_widths != null)
                {
                    // Only views with an explicit width (OwnWidth >= 0) are pushed, and the others
                    // keep whatever the container holds.
                    foreach (var cv in _items.Where(cv => cv.OwnWidth >= 0)) _widths.SetWidth(cv.Column, cv.OwnWidth);
                }
            }
        }

        /// <summary>True when the layout differs from the table's columns (order, or a column hidden).</summary>
        public bool SourceDifferent
        {
            get
            {
                var columns = _view.Source.Columns;
                if (columns.Count != _items.Count) return true;
                for (var i = 0; i < _items.Count; i++)
                {
                    // A hidden column counts as different even when the order matches the table.
                    if (_items[i].Column != columns[i] || !_items[i].Visible) return true;
                }
                return false;
            }
        }

        /// <summary>Index of the column in the layout, -1 when absent.</summary>
        public int IndexOf(Column column) => _items.FindIndex(cv => cv.Column == column);

        internal int IndexOf(ColumnView columnView) => _items.IndexOf(columnView);

        /// <summary>Puts the layout back in table order; showAll also shows every column.</summary>
        public void SyncAll(bool showAll)
        {
            // Existing views are reused by column, so they keep their visibility and width. Views
            // for columns the table no longer has are dropped, and new columns get fresh views.
            var old = _items.ToDictionary(cv => cv.Column);
            _items.Clear();
            foreach (var column in _view.Source.Columns)
            {
                var cv = old.TryGetValue(column, out var existing) ? existing : new ColumnView(this, column);
                if (showAll) cv.Visible = true;
                _items.Add(cv);
            }
            // A single Reset follows the rebuild instead of per-column events.
            Reset();
        }

        public IEnumerator<ColumnView> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>Sets the whole layout: the given columns in order with their visibility and width.</summary>
        internal void Apply(IList<ColumnView> layout)
        {
            _items.Clear();
            foreach (var cv in layout)
            {
                // Owner is set back here, since ApplyTo clears it before changing the views.
                cv.Owner = this;
                _items.Add(cv);
                // Only explicit widths are pushed to the container; -1 leaves the container's
                // width in place.
                if (_widths != null && cv.OwnWidth >= 0) _widths.SetWidth(cv.Column, cv.OwnWidth);
            }
            Reset();
        }

        internal void Move(ColumnView columnView, int index)
        {
            var from = _items.IndexOf(columnView);
            // The target is clamped into range. With 5 items, 7 becomes 4 and -2 becomes 0. A view
            // not in this layout gives from = -1 and is ignored.
            index = Math.Max(0, Math.Min(index, _items.Count - 1));
            if (from < 0 || from == index) return;
            _items.RemoveAt(from);
            // Listeners see the move as a Remove at the old index followed by an Insert at the new
            // one.
            Raise(ColumnViewChangeType.Remove, from);
            _items.Insert(index, columnView);
            Raise(ColumnViewChangeType.Insert, index);
            // Moving a hidden column leaves the shown columns unchanged, so there is no rebuild.
            if (columnView.Visible) _view.ColumnList.Rebuild(ColumnChangeType.Moved, columnView.Column);
        }

        internal void OnVisibleChanged(ColumnView columnView)
        {
            Raise(ColumnViewChangeType.Update, _items.IndexOf(columnView));
            // Showing a column rebuilds as Added and hiding it rebuilds as Removed.
            _view.ColumnList.Rebuild(columnView.Visible ? ColumnChangeType.Added : ColumnChangeType.Removed, columnView.Column);
        }

        /// <summary>
        /// Used for width changes; the shown columns stay the same, so only the event is raised.
        /// </summary>
        internal void OnUpdated(ColumnView columnView) => Raise(ColumnViewChangeType.Update, _items.IndexOf(columnView));

        /// <summary>Follows a change of the table's columns.</summary>
        internal void OnSourceColumnChanged(ColumnChangeType change, Column column)
        {
            var columns = _view.Source.Columns;
            switch (change)
            {
                case ColumnChangeType.Added:
                    var tableIndex = columns.IndexOf(column);
                    // A new column goes just after the layout position of the table column before
                    // it, or first when it is at table index 0. Example: table [A, B, X] and
                    // layout [B, A] put X at index 1. If the previous column is absent, -1 + 1
                    // puts X first.
                    var index = tableIndex == 0 ? 0 : IndexOf(columns[tableIndex - 1]) + 1;
                    _items.Insert(index, new ColumnView(this, column));
                    Raise(ColumnViewChangeType.Insert, index);
                    _view.ColumnList.Rebuild(change, column);
                    break;
                case ColumnChangeType.Removed:
                    var removed = IndexOf(column);
                    if (removed < 0) return;
                    _items.RemoveAt(removed);
                    Raise(ColumnViewChangeType.Remove, removed);
                    _view.ColumnList.Rebuild(change, column);
                    break;
                case ColumnChangeType.Moved:
                    // A table move is followed only when the rest of the layout is still in table
                    // order, so a layout the user rearranged keeps its own order.
                    if (!FollowsTableOrder(column)) return;
                    var moved = _items[IndexOf(column)];
                    Move(moved, columns.IndexOf(column));
                    break;
                case ColumnChangeType.Renamed:
                // Neither change alters the order, so only an Update is raised and the shown
                // columns are rebuilt.
                case ColumnChangeType.ConfigurationChanged:
                    var updated = IndexOf(column);
                    if (updated < 0) return;
                    Raise(ColumnViewChangeType.Update, updated);
                    _view.ColumnList.Rebuild(change, column);
                    break;
                default:
                    // Any other change keeps the views whose columns remain, in layout order,
                    // appends the new columns in table order, then resets.
                    var keep = _items.Where(cv => columns.IndexOf(cv.Column) >= 0).ToList();
                    foreach (var added in columns.Where(c => keep.All(cv => cv.Column != c))) keep.Add(new ColumnView(this, added));
                    _items.Clear();
                    _items.AddRange(keep);
                    Reset();
                    break;
            }
        }

        /// <summary>True when, leaving out the moved column, the layout is in table order.</summary>
        private bool FollowsTableOrder(Column moved)
        {
            // Example: after B moves in table [A, C, B], layout [A, B, C] still reads [A, C]
            // without B, which matches, so the move is followed.
            var layout = _items.Select(cv => cv.Column).Where(c => c != moved);
            var table = _view.Source.Columns.Where(c => c != moved);
            return layout.SequenceEqual(table);
        }

        private void Reset()
        {
            Raise(ColumnViewChangeType.Reset, -1);
            _view.ColumnList.Rebuild(ColumnChangeType.Cleared, null);
        }

        private void Raise(ColumnViewChangeType change, int index) =>
            ColumnViewChanged?.Invoke(this, new ColumnViewChangedEventArgs(change, index));
    }
}
