using System;
using System.ComponentModel;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;

namespace WelmeLio.Core.DynamicTable.Grid.EditorGrid
{
    public partial class EditorGridView
    {
        internal enum SelectionKind { Empty, Cells, Rows, Columns, All }

        private SelectionKind _selKind;
        private CellRect _selRect = CellRect.Empty;
        // The current cell, which is also the fixed corner when the selection is extended.
        private int _curRow = -1, _curCol = -1;
        // The corner that moves when the selection is extended.
        private int _extRow = -1, _extCol = -1;
        private CellSelection _selection;
        private bool _pendingSelectionChanged;
        private Cell _lastHit = Cell.Empty;

        /// <summary>The selection as it is now; a new object is made on every change.</summary>
        [Browsable(false)]
        public ICellSelection Selection => _selection ?? (_selection = new CellSelection(this, _view, SelectionKind.Empty, CellRect.Empty));

        /// <summary>The current cell (the caret); Cell.Empty when there is none. Setting selects it.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Cell CurrentCell
        {
            get => IsCellIndex(_curRow, _curCol) ? new Cell(_curCol, _curRow) : Cell.Empty;
            set => SelectCell(value);
        }

        /// <summary>What the last mouse press was on: a cell, a header (whole row or column) or nothing.</summary>
        [Browsable(false)]
        public Cell LastHitCell => _lastHit;

        public void SelectAll(bool selected)
        {
            if (selected)
                SetSelection(SelectionKind.All, new CellRect(0, _rows - 1, 0, _cols - 1),
                    Math.Max(_curRow, 0), Math.Max(_curCol, 0), _rows - 1, _cols - 1);
            else
                SetSelection(SelectionKind.Empty, CellRect.Empty, _curRow, _curCol, _curRow, _curCol);
        }

        public void SelectRows(int firstRow, int count)
        {
            int last = firstRow + Math.Max(1, count) - 1;
            SetSelection(SelectionKind.Rows, new CellRect(firstRow, last, 0, _cols - 1),
                firstRow, Math.Max(_curCol, 0), last, Math.Max(_curCol, 0));
            // Go to Row selects the row it goes to, so the row is brought into view.
            EnsureRowVisible(firstRow);
        }

        public void SelectColumns(int firstColumn, int count)
        {
            int last = firstColumn + Math.Max(1, count) - 1;
            int row = Math.Max(_firstRow, 0);
            SetSelection(SelectionKind.Columns, new CellRect(0, _rows - 1, firstColumn, last),
                row, firstColumn, row, last);
            EnsureColumnVisible(firstColumn);
        }

        public void SelectColumn(Column column)
        {
            if (_view != null && column != null)
            {
                int index = _view.Columns.IndexOf(column);
                if (index >= 0)
                    SelectColumns(index, 1);
            }
        }

        /// <summary>Selects one cell, or a whole row, column or all for such a Cell, and scrolls to it.</summary>
        public void SelectCell(Cell cell)
        {
            if (cell == null || cell.IsEmpty)
                SelectAll(false);
            else if (cell.IsAll)
                SelectAll(true);
            else if (cell.IsFullRow)
                SelectRows(cell.Row, 1);
            else if (cell.IsFullColumn)
                SelectColumns(cell.Column, 1);
            else
            {
                SelectSingle(cell.Row, cell.Column);
                EnsureCellVisible(_curRow, _curCol);
            }
        }

        public void SelectCells(CellRect rect)
        {
            int top = Math.Min(rect.TopRow, rect.BottomRow), bottom = Math.Max(rect.TopRow, rect.BottomRow);
            int left = Math.Min(rect.LeftColumn, rect.RightColumn), right = Math.Max(rect.LeftColumn, rect.RightColumn);
            SetSelection(SelectionKind.Cells, new CellRect(top, bottom, left, right), top, left, bottom, right);
        }

        /// <summary>Selects the cell above the selection, in the current column.</summary>
        public void MoveSelectionUp()
        {
            MoveSelectionTo(_selRect.TopRow - 1, _curCol);
        }

        /// <summary>Selects the cell below the selection, in the current column.</summary>
        public void MoveSelectionDown()
        {
            MoveSelectionTo(_selRect.BottomRow + 1, _curCol);
        }

        /// <summary>Selects the cell left of the selection, in the current row.</summary>
        public void MoveSelectionLeft()
        {
            MoveSelectionTo(_curRow, _selRect.LeftColumn - 1);
        }

        /// <summary>Selects the cell right of the selection, in the current row.</summary>
        public void MoveSelectionRight()
        {
            MoveSelectionTo(_curRow, _selRect.RightColumn + 1);
        }

        private void MoveSelectionTo(int row, int column)
        {
            if (_selKind == SelectionKind.Empty || _rows == 0 || _cols == 0)
                return;
            row = Clamp(row, 0, _rows - 1);
            column = Clamp(column, 0, _cols - 1);
            SelectSingle(row, column);
            EnsureCellVisible(row, column);
        }

        private void SelectSingle(int row, int column)
        {
            SetSelection(SelectionKind.Cells, new CellRect(row, row, column, column), row, column, row, column);
        }

        /// <summary>Extends the selection from the current cell to the given corner, keeping whole rows or columns.</summary>
        private void ExtendTo(int row, int column)
        {
            if (!IsCellIndex(_curRow, _curCol))
            {
                SelectSingle(row, column);
                return;
            }
            var rect = new CellRect(Math.Min(_curRow, row), Math.Max(_curRow, row), Math.Min(_curCol, column), Math.Max(_curCol, column));
            var kind = _selKind == SelectionKind.Rows || _selKind == SelectionKind.Columns ? _selKind : SelectionKind.Cells;
            SetSelection(kind, rect, _curRow, _curCol, row, column);
        }

        /// <summary>
        /// Sets the selection kept inside the data (whole rows, columns or all follow the data's size),
        /// repaints and tells SelectionChanged when anything changed.
        /// </summary>
        private void SetSelection(SelectionKind kind, CellRect rect, int curRow, int curCol, int extRow, int extCol)
        {
            if (_rows == 0 || _cols == 0)
                kind = SelectionKind.Empty;
            switch (kind)
            {
                case SelectionKind.All:
                    rect = new CellRect(0, _rows - 1, 0, _cols - 1);
                    break;
                case SelectionKind.Rows:
                    rect = new CellRect(Clamp(rect.TopRow, 0, _rows - 1), Clamp(rect.BottomRow, 0, _rows - 1), 0, _cols - 1);
                    break;
                case SelectionKind.Columns:
                    rect = new CellRect(0, _rows - 1, Clamp(rect.LeftColumn, 0, _cols - 1), Clamp(rect.RightColumn, 0, _cols - 1));
                    break;
                case SelectionKind.Cells:
                    rect = new CellRect(Clamp(rect.TopRow, 0, _rows - 1), Clamp(rect.BottomRow, 0, _rows - 1),
                        Clamp(rect.LeftColumn, 0, _cols - 1), Clamp(rect.RightColumn, 0, _cols - 1));
                    break;
                default:
                    rect = CellRect.Empty;
                    break;
            }
            if (_rows > 0 && _cols > 0)
            {
                curRow = Clamp(curRow, 0, _rows - 1);
                curCol = Clamp(curCol, 0, _cols - 1);
                extRow = Clamp(extRow, 0, _rows - 1);
                extCol = Clamp(extCol, 0, _cols - 1);
            }
            else
                curRow = curCol = extRow = extCol = -1;

            bool changed = _selection == null || kind != _selKind || rect != _selRect || curRow != _curRow || curCol != _curCol;
            _selKind = kind;
            _selRect = rect;
            _curRow = curRow;
            _curCol = curCol;
            _extRow = extRow;
            _extCol = extCol;
            if (!changed)
                return;
            _selection = new CellSelection(this, _view, kind, rect);
            Invalidate();
            if (_largeUpdate > 0)
                _pendingSelectionChanged = true;
            else
                SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        private bool IsCellIndex(int row, int column) => row >= 0 && row < _rows && column >= 0 && column < _cols;

        private bool CellSelected(int row, int column) => _selKind != SelectionKind.Empty && _selRect.Contains(row, column);

        private bool RowSelected(int row) => _selKind != SelectionKind.Empty && row >= _selRect.TopRow && row <= _selRect.BottomRow;

        private bool ColumnSelected(int column) => _selKind != SelectionKind.Empty && column >= _selRect.LeftColumn && column <= _selRect.RightColumn;

        private static int Clamp(int value, int min, int max) => value < min ? min : value > max ? max : value;
    }
}
