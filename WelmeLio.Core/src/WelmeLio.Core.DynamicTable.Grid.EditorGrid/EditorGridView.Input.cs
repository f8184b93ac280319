/*
 * Handles mouse and keyboard input for the grid. Mouse down commits any open edit, records what
 * was hit, and chooses a selection and a drag mode. Mouse move then either resizes a column from
 * its header border or extends the selection through DragTo, and mouse up ends the drag. Keys move
 * the current cell through MoveCaret, which clamps the move to the data and either selects one
 * cell or extends the selection. A printable character, F2 or a double click on a cell opens the
 * editor.
 */
using System;
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.Grid.Events;

namespace WelmeLio.Core.DynamicTable.Grid.EditorGrid
{
    public partial class EditorGridView
    {
        /// <summary>
        /// Records which gesture the left button started. OnMouseMove reads it; mouse up and double
        /// click reset it.
        /// </summary>
        private enum DragMode { None, Cells, Rows, Columns, Resize }

        private DragMode _drag;
        /// <summary>
        /// The column being resized plus the mouse X and the width at grab time; the new width is
        /// the start width plus the distance moved.
        /// </summary>
        private int _resizeColumn;
        private int _resizeStartX;
        private int _resizeStartWidth;

        /// <summary>The modifier keys held now; mouse handling reads them through this.</summary>
        protected virtual Keys PressedModifierKeys => ModifierKeys;

        #region Mouse

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!Focused)
                Focus();
            // An open edit is stored before the click can move the selection away from it.
            CommitEdit();
            var hit = HitTest(e.Location);
            // A column border only counts within the header band; it holds the index of the column
            // being sized.
            int border = e.Y < _headerHeight ? ColumnBorderAtX(e.X) : -1;
            // The hit is recorded before MouseDown is raised: handlers read it to pick a context menu.
            _lastHit = border >= 0 ? new Cell(border, -1) : hit;
            bool shift = (PressedModifierKeys & Keys.Shift) == Keys.Shift;

            if (e.Button == MouseButtons.Left && _view != null)
            {
                // Grabbing a border takes priority over any header or cell hit.
                if (border >= 0)
                {
                    _drag = DragMode.Resize;
                    _resizeColumn = border;
                    _resizeStartX = e.X;
                    _resizeStartWidth = ColumnWidth(border);
                }
                else if (hit.IsAll)
                    SelectAll(true);
                else if (hit.IsFullColumn)
                {
                    // Shift extends only an existing column selection, keeping the current row;
                    // otherwise a new one-column selection starts.
                    if (shift && _selKind == SelectionKind.Columns)
                        ExtendTo(_curRow, hit.Column);
                    else
                        SelectColumns(hit.Column, 1);
                    _drag = DragMode.Columns;
                }
                else if (hit.IsFullRow)
                {
                    // Shift extends only an existing row selection, keeping the current column;
                    // otherwise a new one-row selection starts.
                    if (shift && _selKind == SelectionKind.Rows)
                        ExtendTo(hit.Row, _curCol);
                    else
                        SelectRows(hit.Row, 1);
                    _drag = DragMode.Rows;
                }
                else if (hit.IsCell)
                {
                    // Shift extends from the anchor to the clicked cell instead of starting a new
                    // selection.
                    if (shift)
                        ExtendTo(hit.Row, hit.Column);
                    else
                        SelectSingle(hit.Row, hit.Column);
                    _drag = DragMode.Cells;
                }
            }
            else if (e.Button == MouseButtons.Right && _view != null)
            {
                // A right click outside the selection selects what was clicked, so its menu acts on it.
                if (hit.IsCell && !CellSelected(hit.Row, hit.Column))
                    SelectSingle(hit.Row, hit.Column);
                else if (hit.IsFullRow && !(RowSelected(hit.Row) && _selKind == SelectionKind.Rows))
                    SelectRows(hit.Row, 1);
                else if (hit.IsFullColumn && !(ColumnSelected(hit.Column) && _selKind == SelectionKind.Columns))
                    SelectColumns(hit.Column, 1);
            }
            // The base raises MouseDown after the selection has been set.
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            switch (_drag)
            {
                case DragMode.Resize:
                    // Worked example: a start width of 100 grabbed at X 200 and dragged to X 170
                    // gives 70, but never less than twice ResizeGrip. SetWidth notifies the grid
                    // on each move.
                    _widths.SetWidth(_view.Columns[_resizeColumn], Math.Max(2 * ResizeGrip, _resizeStartWidth + e.X - _resizeStartX));
                    break;
                case DragMode.Cells:
                case DragMode.Rows:
                case DragMode.Columns:
                    DragTo(e.Location);
                    break;
                default:
                    // With no drag under way, the cursor turns to VSplit over a column border in
                    // the header.
                    Cursor = e.Y < _headerHeight && ColumnBorderAtX(e.X) >= 0 ? Cursors.VSplit : Cursors.Default;
                    break;
            }
            base.OnMouseMove(e);
        }

        /// <summary>Extends the dragged selection to the point, scrolling when it is past an edge.</summary>
        private void DragTo(System.Drawing.Point p)
        {
            // An empty grid has nothing to drag over.
            if (_rows == 0 || _cols == 0)
                return;
            var data = DataRectangle;
            // Rows scroll unless the drag is over column headers, one row per mouse move. They
            // scroll up only while the first row is past 0, and down only while the vertical
            // scroll bar is shown.
            if (_drag != DragMode.Columns)
            {
                if (p.Y < data.Top && _firstRow > 0)
                    ScrollToRow(_firstRow - 1);
                else if (p.Y >= data.Bottom && _vbarShown)
                    ScrollToRow(_firstRow + 1);
            }
            if (_drag != DragMode.Rows)
            {
                // Past either side, the column just beyond the visible edge is scrolled into view,
                // clamped to 0 through _cols - 1.
                if (p.X < data.Left)
                    EnsureColumnVisible(Math.Max(0, ColumnAtX(data.Left) - 1));
                else if (p.X >= data.Right)
                    EnsureColumnVisible(Math.Min(_cols - 1, ColumnAtX(data.Right - 1) + 1));
            }
            // A row drag keeps the current column and a column drag keeps the current row, so only
            // one index changes.
            NearestCell(p, out var row, out var column);
            if (_drag == DragMode.Rows)
                ExtendTo(row, _curCol);
            else if (_drag == DragMode.Columns)
                ExtendTo(_curRow, column);
            else
                ExtendTo(row, column);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _drag = DragMode.None;
            base.OnMouseUp(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            _drag = DragMode.None;
            if (e.Button == MouseButtons.Left && _view != null)
            {
                // A double click on a border sizes that column to fit. On a column header it
                // raises ColumnHeaderDoubleClicked. On a cell it raises CellDoubleClicked and then
                // opens the editor, keeping the cell's value.
                int border = e.Y < _headerHeight ? ColumnBorderAtX(e.X) : -1;
                var hit = HitTest(e.Location);
                if (border >= 0)
                    AutoWidthColumn(border);
                else if (hit.IsFullColumn)
                    ColumnHeaderDoubleClicked?.Invoke(this, new ColumnMouseEventArgs(hit.Column, PressedModifierKeys));
                else if (hit.IsCell)
                {
                    CellDoubleClicked?.Invoke(this, new CellMouseEventArgs(hit.Row, hit.Column));
                    BeginEdit(null);
                }
            }
            base.OnMouseDoubleClick(e);
        }

        #endregion

        #region Keyboard

        /// <summary>
        /// These keys, without Alt, are claimed as input so they reach OnKeyDown instead of being
        /// used by the form.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Home:
                case Keys.End:
                case Keys.Enter:
                    return (keyData & Keys.Alt) == 0;
                case Keys.Tab:
                    // Ctrl+Tab stays with the form, which switches tabs with it.
                    return (keyData & (Keys.Alt | Keys.Control)) == 0;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || _view == null)
                return;
            bool shift = e.Shift, ctrl = e.Control;
            // One page is the number of rows that fit from the first visible row, less one, and at
            // least 1; for example, 20 fitting rows make a page of 19.
            int page = Math.Max(1, RowsFittingFrom(_firstRow, DataRectangle.Height) - 1);
            // Marked handled up front; the default case clears it for keys the grid does not use.
            e.Handled = true;
            switch (e.KeyCode)
            {
                case Keys.Up:
                    // With Ctrl the offset is the full row count, which MoveCaret clamps, so the
                    // move reaches the first or last row.
                    MoveCaret(ctrl ? -_rows : -1, 0, shift);
                    break;
                case Keys.Down:
                    MoveCaret(ctrl ? _rows : 1, 0, shift);
                    break;
                case Keys.Left:
                    MoveCaret(0, ctrl ? -_cols : -1, shift);
                    break;
                case Keys.Right:
                    MoveCaret(0, ctrl ? _cols : 1, shift);
                    break;
                case Keys.PageUp:
                    MoveCaret(-page, 0, shift);
                    break;
                case Keys.PageDown:
                    MoveCaret(page, 0, shift);
                    break;
                case Keys.Home:
                    // Home goes to column 0, and with Ctrl to row 0 as well; End goes to the last
                    // column, and with Ctrl to the last row.
                    MoveCaret(ctrl ? -_rows : 0, -_cols, shift);
                    break;
                case Keys.End:
                    MoveCaret(ctrl ? _rows : 0, _cols, shift);
                    break;
                case Keys.Tab:
                    // Tab and Enter always move a single cell and never extend, even with Shift.
                    MoveCaret(0, shift ? -1 : 1, false);
                    break;
                case Keys.Enter:
                    MoveCaret(shift ? -1 : 1, 0, false);
                    break;
                case Keys.F2:
                    BeginEdit(null);
                    break;
                case Keys.A when ctrl:
                    SelectAll(true);
                    break;
                default:
                    e.Handled = false;
                    break;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Typing a character starts an edit that replaces the cell's text.
            if (!e.Handled && !char.IsControl(e.KeyChar))
            {
                BeginEdit(e.KeyChar.ToString());
                e.Handled = true;
            }
        }

        /// <summary>
        /// Moves the current cell by the offsets, or with extend the moving corner of the selection;
        /// the offsets are cut at the edges of the data.
        /// </summary>
        private void MoveCaret(int rows, int columns, bool extend)
        {
            if (_rows == 0 || _cols == 0)
                return;
            // Without a valid current cell, the first move just selects cell 0,0 and ignores the
            // offsets.
            if (!IsCellIndex(_curRow, _curCol))
            {
                SelectSingle(0, 0);
                EnsureCellVisible(0, 0);
                return;
            }
            // Extending moves the moving corner (_extRow, _extCol), not the current cell, so the
            // anchor stays put. For example, anchor row 2 with the corner at row 4 plus one row
            // down gives ExtendTo(5, ...).
            int fromRow = extend ? _extRow : _curRow, fromCol = extend ? _extCol : _curCol;
            // Worked example: 10 rows, at row 8, moving down 19 gives Clamp(27, 0, 9) = 9.
            int row = Clamp(fromRow + rows, 0, _rows - 1), column = Clamp(fromCol + columns, 0, _cols - 1);
            if (extend)
                ExtendTo(row, column);
            else
                SelectSingle(row, column);
            // The cell moved to is scrolled into view, whether the move selected it or extended to
            // it.
            EnsureCellVisible(row, column);
        }

        #endregion
    }
}
