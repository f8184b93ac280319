/*
 * Edits cells in place through one EditorText child control, which is created on first use and
 * reused for every later edit. BeginEdit opens it over the current cell; CommitEdit stores its
 * value, CancelEdit drops it, and both close it through CloseEditor. _editing guards each of
 * these, so opening twice or closing twice does nothing. The editor's own key handler commits on
 * Enter or Tab and then moves the current cell, cancels on Escape, and turns Ctrl+Enter or
 * Shift+Enter into a line break. Losing focus commits.
 */
using System;
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.Grid.Editors;
using WelmeLio.Core.DynamicTable.Grid.Events;

namespace WelmeLio.Core.DynamicTable.Grid.EditorGrid
{
    public partial class EditorGridView
    {
        private EditorText _editor;
        private bool _editing;
        /// <summary>
        /// The cell that the open edit belongs to, fixed in BeginEdit; CommitEdit writes here even
        /// if the current cell has moved since.
        /// </summary>
        private int _editRow;
        private int _editCol;

        /// <summary>Selects a cell of the row, in the current column, and opens the editor on it.</summary>
        public void StartEditRow(int row)
        {
            // An out-of-range row or a grid without columns leaves everything unchanged.
            if (row < 0 || row >= _rows || _cols == 0)
                return;
            // _curCol is below zero when there is no current column, so column 0 is used instead.
            SelectCell(new Cell(Math.Max(_curCol, 0), row));
            BeginEdit(null);
        }

        /// <summary>Ends an open edit, keeping the value.</summary>
        public void StopEditing()
        {
            CommitEdit();
        }

        /// <summary>
        /// Opens the editor on the current cell. With text, the text replaces the value (typing);
        /// without, the value is kept with the caret at its end.
        /// </summary>
        private void BeginEdit(string text)
        {
            // The editor cannot open while it is already open, on a read-only grid, without a
            // view, or when there is no valid current cell.
            if (_editing || _readOnly || _view == null || !IsCellIndex(_curRow, _curCol))
                return;
            var column = _view.Columns[_curCol];
            if (column.ReadOnly == true)
                return;
            // The cell is scrolled into view before CellEditorOpening is raised and before the
            // editor is laid over it.
            EnsureCellVisible(_curRow, _curCol);
            CellEditorOpening?.Invoke(this, EventArgs.Empty);

            if (_editor == null)
            {
                // Created hidden and wired once; later edits reuse this control and its handlers.
                _editor = new EditorText { Visible = false, FormMode = false, AutoSize = false };
                _editor.KeyDown += Editor_KeyDown;
                _editor.Leave += Editor_Leave;
                Controls.Add(_editor);
            }
            // Reinitialised for every edit because the column, and so its format, may differ each
            // time. It is also reset to a single line, undoing a multiline state left from the
            // last edit.
            _editor.Initialise(this, Font, column);
            _editor.SetMultiline(false);
            _editor.MinimumHeightLines = 1;
            _editor.CellValue = column.FormatValueForEdit(_view[_curRow, _curCol]);
            _editRow = _curRow;
            _editCol = _curCol;
            // Handlers of CellEditBegin see the editor with the cell's value already loaded but
            // not yet shown.
            CellEditBegin?.Invoke(this, new CellEditEventArgs(_editor, _editRow, _editCol));

            // _editing is set before PositionEditor, which does nothing while it is false.
            _editing = true;
            PositionEditor();
            _editor.Visible = true;
            _editor.BringToFront();
            // Typed text goes in after the value is loaded, replacing it.
            if (text != null)
                _editor.Text = text;
            _editor.PrepareForEdit(false);
        }

        /// <summary>Closes the editor and stores its value, unless a CellEditCommit handler did.</summary>
        private void CommitEdit()
        {
            if (!_editing)
                return;
            // Cleared first: handlers may run commands that stop editing again.
            _editing = false;
            var args = new CellEditEventArgs(_editor, _editRow, _editCol);
            try
            {
                CellEditCommit?.Invoke(this, args);
                // The counts are checked again because rows or columns may have been removed while
                // the editor was open.
                if (!args.ValueHandled && _view != null && _editRow < _view.Rows.Count && _editCol < _view.Columns.Count)
                    _view.SetValue(_editRow, _editCol, _editor.CellValue);
            }
            finally
            {
                // The editor closes even if a handler or SetValue throws.
                CloseEditor();
            }
        }

        /// <summary>Closes the editor without storing its value.</summary>
        private void CancelEdit()
        {
            if (!_editing)
                return;
            _editing = false;
            CloseEditor();
        }

        private void CloseEditor()
        {
            // Focus is read before hiding the editor, and the grid takes focus back only if the
            // editor held it.
            bool hadFocus = _editor.ContainsFocus;
            _editor.Visible = false;
            CellEditorClosed?.Invoke(this, EventArgs.Empty);
            if (hadFocus)
                Focus();
            ClearHeights();
            UpdateLayout();
        }

        /// <summary>Places the editor over the cell being edited, tall enough for its MinimumHeightLines.</summary>
        private void PositionEditor()
        {
            if (!_editing)
                return;
            var data = DataRectangle;
            var rect = GetCellRectangle(new Cell(_editCol, _editRow));
            // Worked example: a line height of 16, CellPaddingY of 2 and two lines give 2*16 + 4 +
            // 2 = 38, which beats a 20-pixel cell.
            int height = Math.Max(rect.Height, _editor.MinimumHeightLines * _lineHeight + 2 * CellPaddingY + 2);
            height = Math.Min(height, Math.Max(rect.Height, data.Height));
            // The editor is shifted up so its bottom stays inside the data area, but never above
            // the data area's top.
            int top = Math.Max(data.Top, Math.Min(rect.Top, data.Bottom - height));
            int left = Math.Max(data.Left, rect.Left);
            // The width is clipped at the data area's right edge and kept at least two line
            // heights wide.
            int width = Math.Max(Math.Min(rect.Right, data.Right) - left, 2 * _lineHeight);
            _editor.SetBounds(left, top, width, height);
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // This case comes before plain Enter so that Ctrl+Enter and Shift+Enter are caught
                // here first.
                case Keys.Enter when e.Control || e.Shift:
                    // A line break inside the cell.
                    if (!_editor.Multiline)
                    {
                        // The first line break switches the editor to multiline, makes it two
                        // lines tall and lays it out again.
                        _editor.SetMultiline(true);
                        _editor.MinimumHeightLines = 2;
                        PositionEditor();
                    }
                    _editor.SelectedText = Environment.NewLine;
                    break;
                case Keys.Enter:
                    // Commits first, then moves down one row; Tab moves right, or left with Shift.
                    // Neither extends the selection.
                    CommitEdit();
                    MoveCaret(1, 0, false);
                    break;
                case Keys.Tab:
                    CommitEdit();
                    MoveCaret(0, e.Shift ? -1 : 1, false);
                    break;
                case Keys.Escape:
                    CancelEdit();
                    break;
                default:
                    // Any other key goes to the editor untouched.
                    return;
            }
            // Keys handled here are swallowed, so the editor does not also act on them.
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        private void Editor_Leave(object sender, EventArgs e)
        {
            // Does nothing if Enter or Tab has already committed, so the value is not stored
            // twice.
            CommitEdit();
        }
    }
}
