/*
 * Exercises the document grid by calling Control's protected input handlers through reflection on
 * the UI thread, as real mouse and key input would. Click presses and releases the mouse at the
 * centre of a cell, and FindGrid locates the grid under the document view. A single test checks
 * click, keyboard and header selection, an edit typed into a cell, the dirty flag it sets, and the
 * column widening that CmdAutoWidth applies.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.Grid.EditorGrid;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView;
using Xunit;

namespace Editor.Tests.Program
{
    /// <summary>The grid as the program's document view (Control_View) holds it.</summary>
    public class GridViewTests
    {
        /// <summary>
        /// Looks the method up on Control, so the same name works for any control, and Invoke
        /// dispatches to an override on the grid or editor; args is the single event-args object.
        /// </summary>
        private static void Call(Control control, string method, object args) =>
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new[] { args });

        internal static void Click(EditorGridView grid, Cell cell)
        {
            // A mouse event at the centre of the cell's rectangle, taken from the grid's own
            // layout, so the hit test lands in that cell; a row of -1 hits the column heading.
            var r = grid.GetCellRectangle(cell);
            var e = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
            Call(grid, "OnMouseDown", e);
            Call(grid, "OnMouseUp", e);
        }

        [Fact]
        public void ClickKeysAndHeaderSelect_AnEditReachesTheCell_AutoWidthFitsTheLongestText()
        {
            var path = Path.Combine(EditorSession.NewFolder(), "a.csv");
            File.WriteAllText(path, "A,B,C\r\n1,2,3\r\n4,5,6\r\n7,8,9\r\n");
            using var session = EditorSession.Start(path);
            var view = session.Ui(() => session.MainForm.GetDocumentView());
            var grid = session.Ui(() => FindGrid(view));

            session.Ui(() => Click(grid, new Cell(1, 0)));
            Assert.Equal(new CellRect(0, 0, 1, 1), session.Ui(() => view.Selection.Bounds));

            // With Shift held, Down and Right grow the selection from the clicked cell instead of
            // moving it.
            session.Ui(() => Call(grid, "OnKeyDown", new KeyEventArgs(Keys.Shift | Keys.Down)));
            session.Ui(() => Call(grid, "OnKeyDown", new KeyEventArgs(Keys.Shift | Keys.Right)));
            Assert.Equal(new CellRect(0, 1, 1, 2), session.Ui(() => view.Selection.Bounds));

            session.Ui(() => Click(grid, new Cell(2, -1)));
            Assert.Equal(new CellRect(0, 2, 2, 2), session.Ui(() => view.Selection.Bounds));

            session.Ui(() => Click(grid, new Cell(0, 1)));
            session.Ui(() =>
            {
                // Typing starts the editor with the key; the rest of the text goes into the editor.
                Call(grid, "OnKeyPress", new KeyPressEventArgs('a'));
                // Takes the visible text box, the editor the key press opened, and skips any
                // hidden ones.
                var editor = grid.Controls.OfType<TextBoxBase>().First(c => c.Visible);
                editor.Text = "a much longer text";
                Call(editor, "OnKeyDown", new KeyEventArgs(Keys.Return));
            });
            Assert.Equal("a much longer text", session.Ui(() => view.DataView[1, 0]?.ToString()));
            Assert.True(session.Ui(() => session.MainForm.DocumentIsDirty()));

            // The width before AutoWidth; the longer text now in column 0 must make it grow.
            var before = session.Ui(() => grid.ColumnWidths.GetWidth(view.DataView.Columns[0]));
            session.Execute(typeof(CmdAutoWidth));
            Assert.True(session.Ui(() => grid.ColumnWidths.GetWidth(view.DataView.Columns[0])) > before);
        }

        /// <summary>
        /// Searches depth first through nested child controls and gives null if no grid is found.
        /// </summary>
        private static EditorGridView FindGrid(Control parent) =>
            parent.Controls.OfType<EditorGridView>().FirstOrDefault() ?? parent.Controls.Cast<Control>().Select(FindGrid).FirstOrDefault(g => g != null);
    }
}
