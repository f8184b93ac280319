/*
 * These tests run each Cell menu job in a real editor session opened on a small CSV file. A job is
 * started the way its menu item starts it: directly through the command broker, through the arrow
 * buttons of the shift tool window, or through a dialog that the test fills in. Job compares every
 * data cell with the expected rows, then runs Undo and expects the grid as it was before, then
 * runs Redo and expects the result again. Every access to a control goes through session.Ui. The
 * helpers are internal, so other test classes in the assembly can use them.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CellCommands;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CellEdit;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CellFill;
using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Editor.WinGUI.Forms.EditJob;
using WelmeLio.Editor.WinGUI.Forms.FillProcess;
using Xunit;

namespace Editor.Tests.Program
{
    /// <summary>The jobs of the Cell menu, each run as its menu item runs it, then undone and redone.</summary>
    public class CellTests
    {
        /// <summary>
        /// The grid has header A,B,C and four data rows. Cells lists only the data rows, so row 0
        /// reads "a1|b1|c1". CellRect arguments, as the expected results show, are first row, last
        /// row, first column, last column.
        /// </summary>
        private const string Grid = "A,B,C\r\na1,b1,c1\r\na2,b2,c2\r\na3,b3,c3\r\na4,b4,c4\r\n";

        /// <summary>Runs a job on the grid with the block given selected, checks it, undoes and redoes it.</summary>
        private static void Job(string[] after, CellRect select, Action<EditorSession> run, string csv = Grid)
        {
            using var session = Open(csv);
            // The snapshot is taken before anything is selected or run, so Undo must restore
            // exactly the opened grid.
            var before = Cells(session);
            Select(session, select);
            run(session);
            Assert.Equal(after, Cells(session));
            session.Execute(typeof(CmdUndo));
            Assert.Equal(before, Cells(session));
            session.Execute(typeof(CmdRedo));
            Assert.Equal(after, Cells(session));
        }

        internal static EditorSession Open(string csv)
        {
            // Each call writes its file into a new folder, so sessions never share a document
            // file.
            var path = Path.Combine(EditorSession.NewFolder(), "cells.csv");
            File.WriteAllText(path, csv);
            return EditorSession.Start(path);
        }

        internal static Control_View View(EditorSession session) => session.Ui(() => session.MainForm.GetDocumentView());

        internal static void Select(EditorSession session, CellRect select)
        {
            var view = View(session);
            session.Ui(() => view.SelectCells(select));
        }

        /// <summary>Every cell of the view, row by row, cells joined by '|'.</summary>
        internal static string[] Cells(EditorSession session)
        {
            var view = View(session);
            // Null cells are read as "", so an empty cell shows as nothing between two bars, for
            // example "a2||c2". The column count is read from the view, so rows and columns a job
            // adds are included.
            return session.Ui(() => Enumerable.Range(0, view.DataView.Rows.Count)
                .Select(r => string.Join("|", Enumerable.Range(0, view.DataView.Columns.Count).Select(c => view.DataView[r, c]?.ToString() ?? "")))
                .ToArray());
        }

        /// <summary>The tool window Insert, Delete, Shift and Rotate open; its arrow buttons run the job.</summary>
        private static void ShiftWindow(EditorSession session, Type show, string button)
        {
            session.Execute(show);
            session.Ui(() =>
            {
                // Single also asserts that exactly one shift window is open.
                var window = Application.OpenForms.OfType<Form_CellShift>().Single();
                var target = (Button)window.Controls.Find(button, true).Single();
                // Asserting Enabled makes the test fail here when the arrow is disabled, rather
                // than later at the grid comparison.
                Assert.True(target.Enabled);
                target.PerformClick();
            });
            // The grid is read only after the session reports idle, after the click has run the
            // job.
            session.WaitIdle();
        }

        [Fact]
        public void InsertDownPushesTheColumnDownAndAddsARow() =>
            Job(new[] { "a1|b1|c1", "a2||c2", "a3|b2|c3", "a4|b3|c4", "|b4|" }, new CellRect(1, 1, 1, 1),
                s => ShiftWindow(s, typeof(CmdCellInsertShow), "btnDown"));

        [Fact]
        public void DeleteLeftPullsTheRowLeft() =>
            Job(new[] { "a1|b1|c1", "b2|c2|", "a3|b3|c3", "a4|b4|c4" }, new CellRect(1, 1, 0, 0),
                s => ShiftWindow(s, typeof(CmdCellDeleteShow), "btnLeft"));

        [Fact]
        public void ShiftDownMovesTheBlockOneCellLeavingTheTopEmpty() =>
            Job(new[] { "a1||c1", "a2|b1|c2", "a3|b2|c3", "a4|b4|c4" }, new CellRect(0, 2, 1, 1),
                s => ShiftWindow(s, typeof(CmdCellShiftShow), "btnDown"));

        [Fact]
        public void RotateUpWrapsTheTopCellToTheBottom() =>
            Job(new[] { "a1|b2|c1", "a2|b3|c2", "a3|b1|c3", "a4|b4|c4" }, new CellRect(0, 2, 1, 1),
                s => ShiftWindow(s, typeof(CmdCellRotateShow), "btnUp"));

        [Fact]
        public void FillDownCopiesTheTopRowOverTheBlock() =>
            Job(new[] { "a1|b1|c1", "a1|b1|c2", "a1|b1|c3", "a4|b4|c4" }, new CellRect(0, 2, 0, 1),
                s => s.Execute(typeof(CmdCellFillDown)));

        [Fact]
        public void FillUpCopiesTheBottomRowOverTheBlock() =>
            Job(new[] { "a1|b1|c1", "a2|b4|c2", "a3|b4|c3", "a4|b4|c4" }, new CellRect(1, 3, 1, 1),
                s => s.Execute(typeof(CmdCellFillUp)));

        [Fact]
        public void FillRightCopiesTheLeftColumnOverTheBlock() =>
            Job(new[] { "a1|b1|c1", "a2|a2|a2", "a3|b3|c3", "a4|b4|c4" }, new CellRect(1, 1, 0, 2),
                s => s.Execute(typeof(CmdCellFillRight)));

        [Fact]
        public void FillLeftCopiesTheRightColumnOverTheBlock() =>
            Job(new[] { "a1|b1|c1", "a2|b2|c2", "a3|c3|c3", "a4|c4|c4" }, new CellRect(2, 3, 1, 2),
                s => s.Execute(typeof(CmdCellFillLeft)));

        [Fact]
        public void DuplicateFromAboveCopiesTheRowAboveIntoEachSelectedRow() =>
            Job(new[] { "a1|b1|c1", "a2|b2|c2", "a3|b2|c2", "a4|b2|c2" }, new CellRect(2, 3, 1, 2),
                s => s.Execute(typeof(CmdCellDupFromDown)));

        [Fact]
        public void DuplicateFromBelowCopiesTheCellsBelowIntoTheSelection() =>
            Job(new[] { "a2|b1|c1", "a2|b2|c2", "a3|b3|c3", "a4|b4|c4" }, new CellRect(0, 0, 0, 0),
                s => s.Execute(typeof(CmdCellDupFromUp)));

        [Fact]
        public void DuplicateFromLeftCopiesTheColumnLeftOfTheSelection() =>
            Job(new[] { "a1|b1|c1", "a2|b2|c2", "a3|b3|b3", "a4|b4|c4" }, new CellRect(2, 2, 2, 2),
                s => s.Execute(typeof(CmdCellDupFromLeft)));

        [Fact]
        public void DuplicateFromRightCopiesTheColumnRightOfTheSelection() =>
            Job(new[] { "b1|b1|c1", "a2|b2|c2", "a3|b3|c3", "a4|b4|c4" }, new CellRect(0, 0, 0, 0),
                s => s.Execute(typeof(CmdCellDupFromRight)));

        [Fact]
        public void DuplicateToAboveCopiesTheSelectionUpAndSelectsTheCopy()
        {
            // The block B:C in rows 2 and 3 is copied into rows 0 and 1 directly above it, and the
            // selection moves onto the copy.
            Job(new[] { "a1|b3|c3", "a2|b4|c4", "a3|b3|c3", "a4|b4|c4" }, new CellRect(2, 3, 1, 2), s =>
            {
                s.Execute(typeof(CmdCellDupToDown));
                Assert.Equal(new CellRect(0, 1, 1, 2), s.Ui(() => View(s).Selection.Bounds));
            });
        }

        [Fact]
        public void DuplicateToBelowCopiesTheSelectionDown() =>
            Job(new[] { "a1|b1|c1", "a1|b2|c2", "a3|b3|c3", "a4|b4|c4" }, new CellRect(0, 0, 0, 0),
                s => s.Execute(typeof(CmdCellDupToUp)));

        [Fact]
        public void DuplicateToLeftCopiesTheSelectionLeft() =>
            Job(new[] { "a1|b1|c1", "a2|c2|c2", "a3|b3|c3", "a4|b4|c4" }, new CellRect(1, 1, 2, 2),
                s => s.Execute(typeof(CmdCellDupToLeft)));

        [Fact]
        public void DuplicateToRightCopiesTheSelectionRight() =>
            Job(new[] { "a1|a1|c1", "a2|b2|c2", "a3|b3|c3", "a4|b4|c4" }, new CellRect(0, 0, 0, 0),
                s => s.Execute(typeof(CmdCellDupToRight)));

        [Fact]
        public void ClearContentsBlanksTheSelectedCells() =>
            Job(new[] { "a1|b1|c1", "a2|||", "a3|||", "a4|b4|c4" }.Select(r => r.Replace("|||", "||")).ToArray(), new CellRect(1, 2, 1, 2),
                s => s.Execute(typeof(CmdCellClearContents)));

        /// <summary>Adds rows to the list grid of a lookup dialog, as typing them in does.</summary>
        internal static void TypeList(Form dialog, params string[][] rows)
        {
            // The cast fails, and the test with it, when the dialog's list grid is of another
            // type.
            var grid = (WelmeLio.Core.DynamicTable.Grid.EditorGrid.EditorGridView)dialog.Controls.Find("editorGridView", true).Single();
            var list = (WelmeLio.Core.DynamicTable.ReportSource.Views.View)grid.DataSource;
            // New empty rows are inserted at the top first, then filled one cell at a time.
            list.Rows.InsertNew(0, rows.Length);
            for (var r = 0; r < rows.Length; r++)
                for (var c = 0; c < rows[r].Length; c++) list.SetValue(r, c, rows[r][c]);
        }

        internal static void Click(Form dialog, string button) => ((Button)dialog.Controls.Find(button, true).Single()).PerformClick();

        [Fact]
        public void FillLookupWritesTheMappedValueOrTheMissingText() =>
            Job(new[] { "x|1", "y|2", "z|# Missing #", "x|1" }, new CellRect(0, 0, 0, 0), s =>
                s.ExecuteWithDialog<Form_FillLookup>(typeof(CmdCellFillLookupShow), dialog =>
                {
                    dialog.LookupColumn = dialog.Columns[0];
                    dialog.FillColumn = dialog.Columns[1];
                    TypeList(dialog, new[] { "x", "1" }, new[] { "y", "2" });
                    Click(dialog, "btnDone");
                }), "K,V\r\nx,\r\ny,\r\nz,old\r\nx,\r\n");

        [Fact]
        public void FillCalculatedNumbersTheFillColumnFromOne() =>
            Job(new[] { "a1|b1|1", "a2|b2|2", "a3|b3|3", "a4|b4|4" }, new CellRect(0, 0, 2, 2), s =>
                s.ExecuteWithDialog<Form_FillProcess>(typeof(CmdCellFillProcessShow), dialog =>
                {
                    Assert.Equal("C", dialog.FillColumn.Name);
                    Assert.False(dialog.SelectedRows);
                    Assert.Equal("Number Step", ((ComboBox)dialog.Controls.Find("cbFillOperation", true).Single()).Text);
                    Click(dialog, "btnDone");
                }));

        [Fact]
        public void ReplaceLookupReplacesTheFoundTextInTheSelectedCells() =>
            Job(new[] { "a1|B-one|c1", "a2|B-two|c2", "a3|b3|c3", "a4|b4|c4" }, new CellRect(0, 1, 1, 1), s =>
                s.ExecuteWithDialog<Form_ReplaceLookup>(typeof(CmdCellReplaceLookupShow), dialog =>
                {
                    Assert.True(dialog.SelectedCells);
                    dialog.MatchWholeWord = false;
                    TypeList(dialog, new[] { "b", "B-" }, new[] { "1", "one" }, new[] { "2", "two" });
                    Click(dialog, "btnDone");
                }));
    }
}
