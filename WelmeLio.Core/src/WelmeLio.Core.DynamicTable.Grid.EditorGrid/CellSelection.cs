/*
 * Holds the grid's selection as a kind, a rectangle and the view it was taken over. Its predicates
 * classify the selection from the kind and the bounds. Column lists, iterators, captured blocks
 * and the selection view are all read through that stored view. An Empty kind forces Bounds to
 * CellRect.Empty, so every query then treats the selection as nothing selected.
 */
using System.Collections.Generic;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;

namespace WelmeLio.Core.DynamicTable.Grid.EditorGrid
{
    /// <summary>
    /// The grid's selection at one moment: its kind and rectangle over the view shown then.
    /// </summary>
    internal sealed class CellSelection : ICellSelection
    {
        private readonly EditorGridView _grid;
        private readonly View _view;
        private readonly EditorGridView.SelectionKind _kind;

        public CellSelection(EditorGridView grid, View view, EditorGridView.SelectionKind kind, CellRect bounds)
        {
            _grid = grid;
            _view = view;
            _kind = kind;
            // An Empty kind discards the given bounds, so IsEmpty, CellCount, CellColumns and
            // Capture all agree that nothing is selected.
            Bounds = kind == EditorGridView.SelectionKind.Empty ? CellRect.Empty : bounds;
        }

        public CellRect Bounds { get; }

        public int CellCount => IsEmpty() ? 0 : Bounds.Size;

        public bool IsEmpty() => _kind == EditorGridView.SelectionKind.Empty || Bounds.IsEmpty();

        public bool IsSingle() => _kind == EditorGridView.SelectionKind.Cells && Bounds.Size == 1;

        public bool IsBlock() => _kind == EditorGridView.SelectionKind.Cells && Bounds.Size > 1;

        /// <summary>
        /// All counts as both rows and columns, so IsRows and IsColumns are both true for it.
        /// </summary>
        public bool IsRows() => _kind == EditorGridView.SelectionKind.Rows || _kind == EditorGridView.SelectionKind.All;

        public bool IsColumns() => _kind == EditorGridView.SelectionKind.Columns || _kind == EditorGridView.SelectionKind.All;

        public bool IsAll() => _kind == EditorGridView.SelectionKind.All;

        /// <summary>
        /// A Cells block covering every column counts as whole rows even though its kind is Cells;
        /// for example, columns 0 to 4 of a 5-column view.
        /// </summary>
        public bool IsCellRows() => _kind == EditorGridView.SelectionKind.Cells && _view != null
            && Bounds.LeftColumn == 0 && Bounds.RightColumn == _view.Columns.Count - 1;

        public bool IsCellColumns() => _kind == EditorGridView.SelectionKind.Cells && _view != null
            && Bounds.TopRow == 0 && Bounds.BottomRow == _view.Rows.Count - 1;

        public bool IsReadOnly()
        {
            // The grid's ReadOnly wins outright. Otherwise one selected column whose ReadOnly is
            // exactly true makes the whole selection read-only.
            if (_grid.ReadOnly)
                return true;
            foreach (var column in CellColumns())
            {
                if (column.ReadOnly == true)
                    return true;
            }
            return false;
        }

        public bool ContainsColumn(int column) => !IsEmpty() && column >= Bounds.LeftColumn && column <= Bounds.RightColumn;

        public IEnumerable<Column> CellColumns()
        {
            if (IsEmpty())
                yield break;
            // The loop also stops at the view's column count, so bounds wider than the view yield
            // only the columns that exist.
            for (int c = Bounds.LeftColumn; c <= Bounds.RightColumn && c < _view.Columns.Count; c++)
                yield return _view.Columns[c];
        }

        public ICellIterator CreateIterator() => new CellIterator(_view, Bounds);

        /// <summary>
        /// An empty selection leaves the block as it was.
        /// </summary>
        public void Capture(CellBlock block)
        {
            if (!IsEmpty())
                block.Fill(_view, Bounds);
        }

        /// <summary>
        /// The checks run in this order, so All reports Rows, and a Cells selection of one cell
        /// reports Single.
        /// </summary>
        public BlockShape Shape => IsRows() ? BlockShape.Rows : IsColumns() ? BlockShape.Columns : IsSingle() ? BlockShape.Single : BlockShape.Block;

        /// <summary>
        /// A view of the selected rows showing only the selected columns; edits through it reach the
        /// table. Empty selects nothing, so the view is empty too.
        /// </summary>
        public IReportSource CreateSelectionView()
        {
            // Without a view there is nothing to select from, so the caller gets null rather than
            // an empty view.
            if (_view == null)
                return null;
            var view = new ViewSelection(_view, _view.Rows);
            // ViewSelection takes its rows as an IRowCollection, which only a view supplies, so the
            // selected rows are set on its row list afterwards.
            view.RowList.Items = IsEmpty() ? new List<Row>() : _view.RowList.Items.GetRange(Bounds.TopRow, Bounds.Height);
            // Every column view gets its Visible flag set: selected columns are shown and all
            // others hidden. With an empty selection there are no rows and no shown columns. The
            // rows above are Height rows starting at TopRow; for example, TopRow 3 and Height 2
            // give rows 3 and 4.
            var shown = new HashSet<Column>(CellColumns());
            foreach (var columnView in view.ViewColumns)
                columnView.Visible = shown.Contains(columnView.Column);
            return view;
        }
    }
}
