/*
 * Runs commands of the View menu on an opened document with session.Execute, then checks the grid,
 * the panels and the windows on the program's thread. Open, View, Select, Cells and Click come
 * from CellTests through the static using. Of the helpers here, Cell reads one grid value and
 * Until polls for work that finishes later. Window finds an open form of a type, and ClickTool
 * presses a named tool strip item. Many tests end with CmdUndo, showing that a job was recorded as
 * a single undo step that restores the earlier values.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.Grid.EditorGrid;
using WelmeLio.Core.DynamicTable.GUI.Constant;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel.CmdsEditPanel;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel.CmdsToolBoxPanel;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CellCommands;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.ColumnEdit;
using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Editor.WinGUI.Forms.Navigation;
using WelmeLio.Editor.WinGUI.Forms.Presentation;
using Xunit;
using static Editor.Tests.Program.CellTests;

namespace Editor.Tests.Program
{
    /// <summary>The jobs of the View menu and its toolbar buttons, each run as its menu item runs it.</summary>
    public class ViewTests
    {
        /// <summary>
        /// Header A,B,C and four data rows; data row r holds a, b and c followed by r+1, so
        /// DataView[2, 1] is "b3".
        /// </summary>
        private const string Grid = "A,B,C\r\na1,b1,c1\r\na2,b2,c2\r\na3,b3,c3\r\na4,b4,c4\r\n";

        /// <summary>
        /// The ?. gives null rather than throwing when the cell holds null.
        /// </summary>
        private static string Cell(EditorSession session, int row, int column) =>
            session.Ui(() => View(session).DataView[row, column]?.ToString());

        /// <summary>Waits until the condition holds on the program's thread.</summary>
        private static void Until(EditorSession session, Func<bool> condition)
        {
            // Polls up to 200 times with 50 ms sleeps on the test thread, about 10 seconds, while
            // each check runs on the program's thread. The final assertion fails the test if the
            // condition never held.
            for (var i = 0; i < 200 && !session.Ui(condition); i++) Thread.Sleep(50);
            Assert.True(session.Ui(condition));
        }

        /// <summary>
        /// SingleOrDefault gives null when no form of the type is open, which the closing checks
        /// rely on, and throws if two are open.
        /// </summary>
        private static T Window<T>(EditorSession session) where T : Form =>
            session.Ui(() => Application.OpenForms.OfType<T>().SingleOrDefault());

        /// <summary>Clicks the item of the form's tool strips that has the name (on the program's thread).</summary>
        private static void ClickTool(Form form, string name) =>
            form.Controls.OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).Single(i => i.Name == name).PerformClick();

        [Fact]
        public void ZoomInAndOutChangeTheGridFontAndNormalRestoresIt()
        {
            using var session = Open(Grid);
            var view = View(session);
            var size = session.Ui(() => view.ReportFont.Size);
            // Each zoom step is one point: with size 10, ZoomIn gives 11, two ZoomOuts give 9, and
            // CmdZoom returns to 10.
            session.Execute(typeof(CmdZoomIn));
            Assert.Equal(size + 1, session.Ui(() => view.ReportFont.Size));
            session.Execute(typeof(CmdZoomOut));
            session.Execute(typeof(CmdZoomOut));
            Assert.Equal(size - 1, session.Ui(() => view.ReportFont.Size));
            session.Execute(typeof(CmdZoom));
            Assert.Equal(size, session.Ui(() => view.ReportFont.Size));
        }

        [Fact]
        public void QuickFindShowsThePageOfRowsHoldingTheTextTypedAndClosesAgain()
        {
            using var session = Open(Grid);
            // CmdQuickFind toggles the page: the first run opens it and the second one below
            // closes it.
            session.Execute(typeof(CmdQuickFind));
            Assert.True(session.Ui(() => session.MainForm.QuickFindPage_Showing()));
            var find = session.Ui(() => (Control_ViewQuickFind)session.MainForm.GetCurrentHost().ReportView);
            session.Ui(() => find.Controls.Find("tbFind", true).Single().Text = "b3");
            // The filter applies after the text is typed, so the test polls; "b3" occurs only in
            // the row "a3,b3,c3".
            Until(session, () => find.DataView.Rows.Count == 1);
            Assert.Equal("a3", session.Ui(() => find.DataView[0, 0]));
            session.Execute(typeof(CmdQuickFind));
            Assert.False(session.Ui(() => session.MainForm.QuickFindPage_Showing()));
        }

        [Fact]
        public void EditPanelWritesItsValueIntoTheSelectedCellsAsOneUndoStep()
        {
            using var session = Open(Grid);
            var view = View(session);
            // Selects rows 1 to 2 of column B, the cells holding "b2" and "b3".
            Select(session, new CellRect(1, 2, 1, 1));
            session.Execute(typeof(CmdEditPanel));
            Assert.True(session.Ui(() => view.Host.EditPanelVisible));
            session.Ui(() => view.Host.EditPanel.CurrentEditor.CellValue = "new");
            // Committing writes the typed value into each selected cell; the single undo below
            // restores both cells, so it was one step.
            session.Execute(typeof(CmdComitEditEditPanel));
            Assert.Equal(new[] { "new", "new" }, new[] { Cell(session, 1, 1), Cell(session, 2, 1) });
            session.Execute(typeof(CmdUndo));
            Assert.Equal(new[] { "b2", "b3" }, new[] { Cell(session, 1, 1), Cell(session, 2, 1) });
            // A second CmdEditPanel hides the panel again.
            session.Execute(typeof(CmdEditPanel));
            Assert.False(session.Ui(() => view.Host.EditPanelVisible));
        }

        [Fact]
        public void EditPanelLeavesCellsOfDifferentValuesAsTheyAreWhenNothingIsTyped()
        {
            // Row "x," has an empty B cell, so the four selected cells hold differing values.
            using var session = Open("A,B\r\nx,\r\ny,z\r\n");
            Select(session, new CellRect(0, 1, 0, 1));
            session.Execute(typeof(CmdEditPanel));
            // Moving the selection away with nothing typed in the panel must leave the cells as
            // they were and push no undo step.
            Select(session, new CellRect(1, 1, 1, 1));
            // Cells gives each row's values joined by "|", so the empty cell shows as "x|".
            Assert.Equal(new[] { "x|", "y|z" }, Cells(session));
            Assert.False(session.Ui(() => session.MainForm.CommandBroker.UndoStack.CanUndo()));
        }

        [Fact]
        public void ToolBoxAppliesItsRuleToTheDocumentAsOneUndoStep()
        {
            using var session = Open(Grid);
            var view = View(session);
            session.Execute(typeof(CmdToolBox));
            Assert.True(session.Ui(() => view.Host.ToolBoxVisible));
            // The rule shown first is "Upper Case", and it is the rule the commit below applies.
            Assert.Equal("Upper Case", session.Ui(() => view.Host.ToolBox.Controls.Find("cbRule", true).Single().Text));
            session.Execute(typeof(CmdComitEditToolBox));
            // With no selection made, every data cell of the document comes out in upper case.
            Assert.Equal(new[] { "A1|B1|C1", "A2|B2|C2", "A3|B3|C3", "A4|B4|C4" }, Cells(session));
            session.Execute(typeof(CmdUndo));
            Assert.Equal("a1|b1|c1", Cells(session)[0]);
        }

        [Fact]
        public void SummaryCountsTheFilledAndEmptyCellsOfEachColumn()
        {
            // Row "y" has no second field, so B has one empty cell: A has 3 filled cells, B has 2
            // filled and 1 empty.
            using var session = Open("A,B\r\nx,1\r\ny\r\nz,3\r\n");
            var view = View(session);
            session.Execute(typeof(CmdSummary));
            Assert.True(session.Ui(() => view.Host.SummaryViewVisible));
            var summary = session.Ui(() => view.Host.SummaryView);
            session.Ui(() => ((Button)summary.Controls.Find("btnCalculate", true).Single()).PerformClick());
            // Each summary row is read as its column values joined by "|", formatted with
            // FormatValueForEdit so counts compare as text.
            var table = session.Ui(() => Enumerable.Range(0, summary.DataSource.Rows.Count).Select(r =>
                string.Join("|", new[] { "Column", "Count", "Filled", "Empty" }.Select(c =>
                    summary.DataSource.Columns[c].FormatValueForEdit(summary.DataSource.Rows[r][summary.DataSource.Columns[c]])))).ToArray());
            Assert.Equal(new[] { "A|3|3|0", "B|3|2|1" }, table);
        }

        [Fact]
        public void SummaryOnChangeOfAColumnGivesARowForEachOfItsValues()
        {
            using var session = Open("K,V\r\nx,1\r\ny,22\r\nx,333\r\n");
            var view = View(session);
            Select(session, new CellRect(0, 0, 1, 1));
            session.Execute(typeof(CmdSummary));
            var summary = session.Ui(() => view.Host.SummaryView);
            session.Ui(() =>
            {
                // "On change of": K picked from the available columns and added.
                ((ListView)summary.Controls.Find("lvAvailableColumns", true).Single()).Items.Cast<ListViewItem>().Single(i => i.Text == "K").Selected = true;
                ((Button)summary.Controls.Find("btnAdd", true).Single()).PerformClick();
                ((Button)summary.Controls.Find("btnCalculate", true).Single()).PerformClick();
            });
            var table = session.Ui(() => Enumerable.Range(0, summary.DataSource.Rows.Count).Select(r =>
                string.Join("|", new[] { "For: K", "Count", "Maximum Length" }.Select(c =>
                    summary.DataSource.Columns[c].FormatValueForEdit(summary.DataSource.Rows[r][summary.DataSource.Columns[c]])))).ToArray());
            // x occurs twice with V values "1" and "333", longest 3 characters; y occurs once with
            // "22", length 2.
            Assert.Equal(new[] { "x|2|3", "y|1|2" }, table);
        }

        [Fact]
        public void EditWithStartsTheEditorOnTheCellAndTakesTheEditedFileBack()
        {
            var script = Path.Combine(EditorSession.NewFolder(), "editor.sh");
            // An editor that stays open a moment, adds to the text of the file and closes.
            File.WriteAllText(script, "#!/bin/sh\nsleep 1\nprintf '%s-edited' \"$(cat \"$1\")\" > \"$1\"\n");
            // The script is made executable so it can run directly as the editor's ExePath; this
            // needs sh and chmod.
            Process.Start("chmod", "+x " + script).WaitForExit();
            using var session = Open(Grid);
            var editor = session.Ui(() =>
            {
                // The editor is registered on the program's thread; the returned entry is the
                // argument passed to CmdEditExternal.
                var cmd = session.Context.ExternalEditors.Add("Script");
                cmd.ExePath = script;
                cmd.Extension = "txt";
                return cmd;
            });
            // Row 2 of column B, the cell holding "b3".
            Select(session, new CellRect(2, 2, 1, 1));
            session.Execute(typeof(CmdEditExternal), editor);
            // The edited value comes back only after the script sleeps and exits, so the test
            // polls for "b3-edited" before undoing.
            Until(session, () => Equals(View(session).DataView[2, 1], "b3-edited"));
            session.Execute(typeof(CmdUndo));
            Assert.Equal("b3", Cell(session, 2, 1));
        }

        [Fact]
        public void ColumnLayoutHidesAColumnAndUndoShowsItAgain()
        {
            using var session = Open(Grid);
            session.ExecuteWithDialog<Form_LayoutEdit>(typeof(CmdLayoutEdit), dialog =>
            {
                ((ListView)dialog.Controls.Find("lvColumns", true).Single()).Items[1].Checked = false;
                Click(dialog, "btnDone");
            });
            Assert.Equal(new[] { "A", "C" }, session.Ui(() => View(session).DataView.Columns.Select(c => c.Name).ToArray()));
            session.Execute(typeof(CmdUndo));
            Assert.Equal(new[] { "A", "B", "C" }, session.Ui(() => View(session).DataView.Columns.Select(c => c.Name).ToArray()));
        }

        [Fact]
        public void PagePerRowShowsTheCurrentRowAndSavesWhatIsEditedInIt()
        {
            using var session = Open(Grid);
            // Selects row 2 so the page opens on the record "a3,b3,c3".
            Select(session, new CellRect(2, 2, 0, 0));
            session.Execute(typeof(CmdPagePerRow));
            var page = Window<Form_PagePerRow>(session);
            Assert.Equal(2, session.Ui(() => page.CurrentRow));
            session.Ui(() =>
            {
                // Text boxes are ordered by TabIndex; the assertion shows index 1 is column B's
                // box.
                var editors = page.Controls.Find("tlpData", true).Single().Controls.OfType<TextBox>().OrderBy(t => t.TabIndex).ToArray();
                Assert.Equal("b3", editors[1].Text);
                editors[1].Text = "page";
                // tsbSaveTop writes the edit into the grid, and the undo below reverts it as one
                // step.
                ClickTool(page, "tsbSaveTop");
            });
            Assert.Equal("page", Cell(session, 2, 1));
            session.Execute(typeof(CmdUndo));
            Assert.Equal("b3", Cell(session, 2, 1));

            // An edit not yet saved goes to its own column when a column is inserted before it.
            session.Ui(() => page.Controls.Find("tlpData", true).Single().Controls.OfType<TextBox>().OrderBy(t => t.TabIndex).Last().Text = "kept");
            // Inserting a column before the selected column 0 moves C from index 2 to 3, and the
            // unsaved "kept" lands there with it.
            Assert.True(session.Execute(typeof(CmdColumnAdd), CellPlacement.RB_Before, true));
            Assert.Equal("kept", Cell(session, 2, 3));
            // A second CmdPagePerRow closes the window, so Window finds none.
            session.Execute(typeof(CmdPagePerRow));
            Assert.Null(Window<Form_PagePerRow>(session));
        }

        [Fact]
        public void PagePerRowInsertsAndDuplicatesRightAfterTheCurrentRecord()
        {
            using var session = Open(Grid);
            Select(session, new CellRect(1, 1, 0, 0));
            session.Execute(typeof(CmdPagePerRow));
            var page = Window<Form_PagePerRow>(session);

            // tsbRowInsert adds an empty row right after the current record, row 1, giving "||" at
            // index 2.
            session.Ui(() => ClickTool(page, "tsbRowInsert"));
            session.WaitIdle();
            Assert.Equal(new[] { "a1|b1|c1", "a2|b2|c2", "||", "a3|b3|c3", "a4|b4|c4" }, Cells(session));
            session.Execute(typeof(CmdUndo));
            // Row 1 is selected again before the duplicate, so the copy is made from "a2,b2,c2".
            Select(session, new CellRect(1, 1, 0, 0));
            session.Ui(() => ClickTool(page, "tsbRowDuplicate"));
            session.WaitIdle();
            // The duplicate lands right after the record it copies.
            Assert.Equal(new[] { "a1|b1|c1", "a2|b2|c2", "a2|b2|c2", "a3|b3|c3", "a4|b4|c4" }, Cells(session));
        }

        [Fact]
        public void CellContentViewerFollowsTheCurrentRow()
        {
            using var session = Open(Grid);
            Select(session, new CellRect(1, 1, 2, 2));
            session.Execute(typeof(CmdCellContentView));
            var viewer = Window<Form_CellContentView>(session);
            // The viewer opens on the top-left cell of the selection, row 1 and column 2.
            Assert.Equal(new[] { 1, 2 }, session.Ui(() => new[] { viewer.CurrentRow, viewer.CurrentColumn }));
            Select(session, new CellRect(3, 3, 0, 0));
            // It follows the row; the column stays the one it shows until chosen in the viewer.
            Assert.Equal(new[] { 3, 2 }, session.Ui(() => new[] { viewer.CurrentRow, viewer.CurrentColumn }));
            // Running the command again closes the viewer.
            session.Execute(typeof(CmdCellContentView));
            Assert.Null(Window<Form_CellContentView>(session));
        }

        [Fact]
        public void GoToRowSelectsTheRowAndBringsItIntoView()
        {
            // One column N holding 1 to 200, so row index 150 holds 151.
            using var session = Open("N\r\n" + string.Concat(Enumerable.Range(1, 200).Select(i => i + "\r\n")));
            var view = View(session);
            session.ExecuteWithDialog<Form_GotoRow>(typeof(CmdGotoRow), dialog =>
            {
                // CurrentRow is set on the dialog directly; the selection check below treats it as
                // a row index.
                dialog.CurrentRow = 150;
                Click(dialog, "btnGoto");
            });
            Assert.True(session.Ui(() => view.Selection.IsRows()));
            Assert.Equal(150, session.Ui(() => view.Selection.Bounds.TopRow));
            // The selection's screen rectangle must overlap the view's client area on screen,
            // meaning the row was scrolled into view.
            Assert.True(session.Ui(() => view.RectangleToScreen(view.ClientRectangle).IntersectsWith(view.GetSelectionScreenRect())));
        }

        [Fact]
        public void GoToColumnSelectsTheColumnChosen()
        {
            using var session = Open(Grid);
            var view = View(session);
            session.ExecuteWithDialog<Form_GotoColumn>(typeof(CmdGotoColumn), dialog =>
            {
                var list = (ListView)dialog.Controls.Find("lvColumns", true).Single();
                // C is picked by its text; the check below expects column index 2.
                list.Items.Cast<ListViewItem>().Single(i => i.Text == "C").Selected = true;
                Click(dialog, "btnGoto");
            });
            Assert.True(session.Ui(() => view.Selection.IsColumns()));
            Assert.Equal(2, session.Ui(() => view.Selection.Bounds.LeftColumn));
        }

        [Fact]
        public void AutoWidthWidensAColumnToItsText()
        {
            using var session = Open("A,B\r\nshort,a much longer text in this cell\r\n");
            var view = View(session);
            var column = session.Ui(() => view.DataView.Columns[1]);
            // Column B is first made 10 wide, so only auto width can make it wider than column A,
            // which holds just "short".
            session.Ui(() => view.ColumnWidths.SetWidth(column, 10));
            session.Execute(typeof(CmdAutoWidth));
            Assert.True(session.Ui(() => view.ColumnWidths.GetWidth(column) > view.ColumnWidths.GetWidth(view.DataView.Columns[0])));
        }

        [Fact]
        public void AutoHeightAndSingleHeightSwitchTheRowHeightModeOnAndOff()
        {
            using var session = Open(Grid);
            var view = View(session);
            // Expand is switched on first.
            session.Execute(typeof(CmdAutoHeightExpand));
            Assert.Equal(EditorGridView.AutoHeight.Expand, session.Ui(() => view.AutoHeightMode));
            session.Execute(typeof(CmdAutoHeightSingle));
            Assert.Equal(EditorGridView.AutoHeight.Single, session.Ui(() => view.AutoHeightMode));
            // Pressing Single again while Single is the mode switches it to Contract.
            session.Execute(typeof(CmdAutoHeightSingle));
            Assert.Equal(EditorGridView.AutoHeight.Contract, session.Ui(() => view.AutoHeightMode));
        }
    }
}
