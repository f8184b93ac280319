/*
 * Drives a 600 by 400 EditorGridView over a table of 3 columns and 20 rows by calling its
 * protected input handlers directly, with modifier keys supplied by an override. Each cell holds
 * text of the form r{row}c{column}, so an assertion can tell which cell a value came from. Tests
 * cover selection by mouse and keys, the in-place editor and its commit events, automatic and
 * dragged column widths, copying a selection, and a selection view that writes through to the
 * grid's view. They also check how the selection follows rows removed from or inserted into the
 * view.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.Grid.EditorGrid;
using WelmeLio.Core.DynamicTable.Grid.Editors;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using View = WelmeLio.Core.DynamicTable.ReportSource.Views.View;
using Xunit;

namespace Editor.Tests.Grid
{
    /// <summary>The grid's selection, editing and width rules, driven through its input handlers.</summary>
    public class EditorGridViewTests : IDisposable
    {
        /// <summary>The grid with its input handlers opened up and the modifier keys set by the test.</summary>
        private sealed class TestGrid : EditorGridView
        {
            /// <summary>
            /// The grid reads this through PressedModifierKeys, so shift-clicks work without a real
            /// Shift key.
            /// </summary>
            public Keys Modifiers { get; set; }

            protected override Keys PressedModifierKeys => Modifiers;

            public void Key(Keys keyData) => OnKeyDown(new KeyEventArgs(keyData));

            public void Type(char c) => OnKeyPress(new KeyPressEventArgs(c));

            /// <summary>
            /// Sends a down and an up at the same point, each with a click count of 1.
            /// </summary>
            public void Click(Point p, MouseButtons button = MouseButtons.Left)
            {
                OnMouseDown(new MouseEventArgs(button, 1, p.X, p.Y, 0));
                OnMouseUp(new MouseEventArgs(button, 1, p.X, p.Y, 0));
            }

            /// <summary>
            /// A single move event jumps straight to the end point, so no cells in between are
            /// visited.
            /// </summary>
            public void Drag(Point from, Point to)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
            }

            public void DoubleClick(Point p) => OnMouseDoubleClick(new MouseEventArgs(MouseButtons.Left, 2, p.X, p.Y, 0));

            /// <summary>
            /// Cell takes the column first, then the row; -1 for the row or column addresses a
            /// header.
            /// </summary>
            public Point CellCenter(int column, int row) => Center(GetCellRectangle(new Cell(column, row)));

            /// <summary>
            /// The in-place editor is a child control; null means no edit is open.
            /// </summary>
            public EditorText Editor => Controls.OfType<EditorText>().SingleOrDefault(e => e.Visible);

            private static Point Center(Rectangle r) => new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
        }

        private readonly Table _table = new Table();
        private readonly ViewTable _view;
        /// <summary>
        /// Size and font fix the layout that the cell rectangles and measured widths come from.
        /// </summary>
        private readonly TestGrid _grid = new TestGrid { Size = new Size(600, 400), Font = new Font("Arial", 9f) };

        public EditorGridViewTests()
        {
            foreach (var name in new[] { "A", "B", "C" })
                _table.Columns.Add(name);
            for (int r = 0; r < 20; r++)
            {
                var row = _table.CreateRow();
                for (int c = 0; c < 3; c++)
                    row[_table.Columns[c]] = $"r{r}c{c}";
                _table.Rows.Add(row);
            }
            _view = _table.CreateSimpleView();
            _grid.DataSource = _view;
        }

        public void Dispose()
        {
            // The grid is unbound first, so it lets go of the view before the view and the table
            // are disposed.
            _grid.DataSource = null;
            _grid.Dispose();
            _view.Dispose();
            _table.Dispose();
        }

        /// <summary>
        /// CellRect takes top, bottom, left, right with rows first, whereas Cell takes the column
        /// first.
        /// </summary>
        private static CellRect Rect(int top, int bottom, int left, int right) => new CellRect(top, bottom, left, right);

        [Fact]
        public void ClickSelectsTheCellAndMakesItCurrent()
        {
            _grid.Click(_grid.CellCenter(2, 1));

            // Column 2, row 1 gives a one-cell rect: rows 1 to 1, columns 2 to 2.
            Assert.Equal(Rect(1, 1, 2, 2), _grid.Selection.Bounds);
            Assert.True(_grid.Selection.IsSingle());
            Assert.Equal(new Cell(2, 1), _grid.CurrentCell);
        }

        [Fact]
        public void ShiftClickExtendsFromTheCurrentCell()
        {
            _grid.Click(_grid.CellCenter(1, 4));
            _grid.Modifiers = Keys.Shift;
            // A shift-click at column 0, row 2 spans rows 2-4 and columns 0-1 from the current
            // cell (1,4), which stays current.
            _grid.Click(_grid.CellCenter(0, 2));

            Assert.Equal(Rect(2, 4, 0, 1), _grid.Selection.Bounds);
            Assert.True(_grid.Selection.IsBlock());
            Assert.Equal(new Cell(1, 4), _grid.CurrentCell);
        }

        [Fact]
        public void DragSelectsTheRectangle()
        {
            // Dragging from (0,0) to (2,3) covers rows 0-3 across all three columns, which the
            // selection reports as cell rows.
            _grid.Drag(_grid.CellCenter(0, 0), _grid.CellCenter(2, 3));

            Assert.Equal(Rect(0, 3, 0, 2), _grid.Selection.Bounds);
            Assert.True(_grid.Selection.IsCellRows());
        }

        [Fact]
        public void HeaderClickSelectsTheWholeColumn()
        {
            var header = _grid.GetCellRectangle(new Cell(1, -1));
            // A click on column B's header selects all 20 rows of that column alone.
            _grid.Click(new Point(header.X + header.Width / 2, header.Y + header.Height / 2));

            Assert.True(_grid.Selection.IsColumns());
            Assert.False(_grid.Selection.IsRows());
            Assert.Equal(Rect(0, 19, 1, 1), _grid.Selection.Bounds);
            Assert.Equal(new[] { "B" }, _grid.Selection.CellColumns().Select(c => c.Name));
        }

        [Fact]
        public void RowHeaderClickAndShiftClickSelectWholeRows()
        {
            var first = _grid.GetCellRectangle(new Cell(-1, 2));
            var last = _grid.GetCellRectangle(new Cell(-1, 5));
            _grid.Click(new Point(first.X + 2, first.Y + first.Height / 2));
            _grid.Modifiers = Keys.Shift;
            // Clicking the header of row 2, then shift-clicking the header of row 5, selects rows
            // 2-5 across every column.
            _grid.Click(new Point(last.X + 2, last.Y + last.Height / 2));

            Assert.True(_grid.Selection.IsRows());
            Assert.Equal(Rect(2, 5, 0, 2), _grid.Selection.Bounds);
        }

        [Fact]
        public void ShiftArrowsExtendAndArrowsMove()
        {
            _grid.SelectCell(new Cell(0, 0));
            _grid.Key(Keys.Down | Keys.Shift);
            _grid.Key(Keys.Right | Keys.Shift);
            // Two shift-arrows from (0,0) grow the block to rows 0-1, columns 0-1.
            Assert.Equal(Rect(0, 1, 0, 1), _grid.Selection.Bounds);

            // The result, row 1 in column 0, shows that the shift-arrows left the current cell at
            // (0,0) and that a plain arrow collapses the block to one cell.
            _grid.Key(Keys.Down);
            Assert.Equal(Rect(1, 1, 0, 0), _grid.Selection.Bounds);

            _grid.Key(Keys.End | Keys.Control);
            // Ctrl+End goes to the last column and row, (2,19).
            Assert.Equal(new Cell(2, 19), _grid.CurrentCell);
        }

        [Fact]
        public void CtrlASelectsAll()
        {
            _grid.Key(Keys.A | Keys.Control);

            Assert.True(_grid.Selection.IsAll());
            // Select-all covers 3 columns by 20 rows, which is 60 cells.
            Assert.Equal(60, _grid.Selection.CellCount);
        }

        [Fact]
        public void MouseDownEventSeesTheHitCell()
        {
            Cell seen = null;
            // LastHitCell is already set when the MouseDown event fires.
            _grid.MouseDown += (s, e) => seen = _grid.LastHitCell;
            _grid.Click(_grid.CellCenter(1, 3), MouseButtons.Right);

            // A right click selects the cell it hits as well.
            Assert.Equal(new Cell(1, 3), seen);
            Assert.Equal(Rect(3, 3, 1, 1), _grid.Selection.Bounds);
        }

        [Fact]
        public void TypingThenEnterCommitsToTheView()
        {
            int commits = 0;
            _grid.CellEditCommit += (s, e) => commits++;
            _grid.SelectCell(new Cell(1, 2));

            // Typing a character opens the editor, and the final "xyz" shows the typed character
            // is kept as the first letter.
            _grid.Type('x');
            var editor = _grid.Editor;
            Assert.NotNull(editor);
            editor.AppendText("yz");
            PressInEditor(editor, Keys.Enter);

            Assert.Equal(1, commits);
            Assert.Null(_grid.Editor);
            // The view is indexed row first, so _view[2, 1] is row 2, column 1, the cell that
            // Cell(1, 2) names.
            Assert.Equal("xyz", _view[2, 1]);
            // Enter commits and moves one row down.
            Assert.Equal(new Cell(1, 3), _grid.CurrentCell);
        }

        [Fact]
        public void CommitHandlerThatStoresTheValueStopsTheGridStoringIt()
        {
            object committed = null;
            _grid.CellEditCommit += (s, e) =>
            {
                committed = e.Editor.CellValue;
                // The handler writes its own value and sets ValueHandled, so the cell ends as
                // "handled" rather than "typed".
                _view.SetValue(e.Row, e.Column, "handled");
                e.ValueHandled = true;
            };
            _grid.SelectCell(new Cell(0, 0));
            // F2 opens the editor on the current cell without typing into it.
            _grid.Key(Keys.F2);
            _grid.Editor.Text = "typed";
            // Tab commits and moves one column right.
            PressInEditor(_grid.Editor, Keys.Tab);

            Assert.Equal("typed", committed);
            Assert.Equal("handled", _view[0, 0]);
            Assert.Equal(new Cell(1, 0), _grid.CurrentCell);
        }

        [Fact]
        public void EscapeCancelsTheEdit()
        {
            bool committed = false, closed = false;
            _grid.CellEditCommit += (s, e) => committed = true;
            _grid.CellEditorClosed += (s, e) => closed = true;
            _grid.DoubleClick(_grid.CellCenter(2, 0));
            _grid.Editor.Text = "changed";
            // Escape closes the editor and raises CellEditorClosed but not CellEditCommit, and the
            // cell keeps its value.
            PressInEditor(_grid.Editor, Keys.Escape);

            Assert.False(committed);
            Assert.True(closed);
            Assert.Equal("r0c2", _view[0, 2]);
        }

        [Fact]
        public void ReadOnlyGridDoesNotEdit()
        {
            _grid.ReadOnly = true;
            _grid.SelectCell(new Cell(0, 0));
            _grid.Type('x');

            // In a read-only grid, typing opens no editor.
            Assert.Null(_grid.Editor);
        }

        [Fact]
        public void AutoWidthKeepsWithinMinAndMax()
        {
            for (int r = 0; r < 20; r++)
                _view.SetValue(r, 0, "x");
            // Column A holds only "x", B a run of 200 W characters, and C a medium text, so the
            // widths hit the minimum, the maximum and a value in between.
            _view.SetValue(3, 1, new string('W', 200));
            _view.SetValue(7, 2, "a medium text");
            _grid.ColumnWidths.MinColumnWidth = 50;
            _grid.ColumnWidths.MaxColumnWidth = 150;

            _grid.AutoWidthColumns();

            Assert.Equal(50, _grid.ColumnWidths.GetWidth(_table.Columns[0]));
            Assert.Equal(150, _grid.ColumnWidths.GetWidth(_table.Columns[1]));
            var c = _grid.ColumnWidths.GetWidth(_table.Columns[2]);
            Assert.InRange(c, 51, 149);

            // A maximum of -1 lifts the cap, so the long column grows past 150.
            _grid.ColumnWidths.MaxColumnWidth = -1;
            _grid.AutoWidthColumns();
            Assert.True(_grid.ColumnWidths.GetWidth(_table.Columns[1]) > 150);
        }

        [Fact]
        public void DraggingAHeaderBorderSetsTheWidth()
        {
            // The view's columns share the grid's width set, so a dragged width shows up in both.
            _view.ViewColumns.ColumnWidths = _grid.ColumnWidths;
            var header = _grid.GetCellRectangle(new Cell(0, -1));
            int before = _grid.ColumnWidths.GetWidth(_table.Columns[0]);
            // Pressing on the header's right border and moving 30 pixels right widens column A by
            // exactly 30.
            _grid.Drag(new Point(header.Right, header.Y + 3), new Point(header.Right + 30, header.Y + 3));

            Assert.Equal(before + 30, _grid.ColumnWidths.GetWidth(_table.Columns[0]));
            Assert.Equal(before + 30, _view.ViewColumns[0].Width);
        }

        [Fact]
        public void CaptureCopiesTheSelectedCells()
        {
            _grid.SelectCells(Rect(1, 2, 1, 2));
            var block = new CellBlock();
            // Capture copies the values and UpdateShape gives the block the selection's 2x2 shape,
            // so block indexes start at 0, row first.
            _grid.Selection.Capture(block);
            block.UpdateShape(_grid.Selection.Shape);

            Assert.Equal(4, block.CellCount);
            Assert.Equal("r1c1", block[0, 0]);
            Assert.Equal("r2c2", block[1, 1]);
            Assert.True(block.IsBlock());
        }

        [Fact]
        public void SelectionViewHoldsTheSelectedRowsAndColumns()
        {
            _grid.SelectCells(Rect(2, 3, 1, 2));
            // The selection view holds only rows 2-3 and columns B and C, indexed from 0. Its row
            // 1, column 1 is row 3, column 2 of the grid's view, and writes go through to it.
            using (var view = (View)_grid.Selection.CreateSelectionView())
            {
                Assert.Equal(2, view.Rows.Count);
                Assert.Equal(new[] { "B", "C" }, view.Columns.GetColumnNames());
                Assert.Equal("r2c1", view[0, 0]);
                view.SetValue(1, 1, "through");
            }
            Assert.Equal("through", _view[3, 2]);
        }

        [Fact]
        public void HeaderDoubleClickReportsTheColumn()
        {
            int column = -1;
            _grid.ColumnHeaderDoubleClicked += (s, e) => column = e.Column;
            var header = _grid.GetCellRectangle(new Cell(2, -1));
            // Double-clicking column C's header reports its index, 2.
            _grid.DoubleClick(new Point(header.X + header.Width / 2, header.Y + header.Height / 2));

            Assert.Equal(2, column);
        }

        [Fact]
        public void SelectionFollowsRowsRemovedFromTheView()
        {
            _grid.SelectRows(15, 5);
            // Clearing the view's rows leaves the selection empty rather than pointing past the
            // end.
            _view.Rows.Clear();

            Assert.True(_grid.Selection.IsEmpty());
        }

        [Fact]
        public void LargeUpdateHoldsSelectionChangedButFollowsNewRows()
        {
            int changes = 0;
            _grid.SelectionChanged += (s, e) => changes++;
            // Until EndLargeUpdate, SelectionChanged is held back, yet the selection already
            // covers the five rows inserted at 20; EndLargeUpdate then raises the event once.
            _grid.BeginLargeUpdate();
            _view.Rows.InsertNew(20, 5);
            _grid.SelectRows(20, 5);

            Assert.Equal(Rect(20, 24, 0, 2), _grid.Selection.Bounds);
            Assert.Equal(0, changes);
            _grid.EndLargeUpdate();
            Assert.Equal(1, changes);
        }

        [Fact]
        public void KeyboardReachesTheLastOfManyRows()
        {
            var table = new Table();
            var column = table.Columns.Add("N");
            // With 100000 rows, Ctrl+End must reach the last row and bring it fully into the
            // client area.
            for (int r = 0; r < 100000; r++)
            {
                var row = table.CreateRow();
                row[column] = r.ToString();
                table.Rows.Add(row);
            }
            using (var view = table.CreateSimpleView())
            {
                _grid.DataSource = view;
                _grid.Key(Keys.End | Keys.Control);
                var current = _grid.GetCellRectangle(_grid.CurrentCell);

                Assert.Equal(new Cell(0, 99999), _grid.CurrentCell);
                Assert.True(current.Top > 0 && current.Bottom <= _grid.ClientSize.Height, current.ToString());
                // The grid is unbound before the using block disposes the view.
                _grid.DataSource = null;
            }
        }

        private static void PressInEditor(EditorText editor, Keys key)
        {
            // OnKeyDown is protected on Control, so reflection is used to send the key to the
            // editor itself rather than to the grid.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(editor, new object[] { new KeyEventArgs(key) });
        }
    }
}
