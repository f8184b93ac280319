/*
 * These tests run the Column menu jobs and the grid's column-header menu in a live session, and
 * then check the grid and, for most jobs, Undo and Redo through EditorGrid.AssertUndoRedo against
 * a snapshot taken before the job. Commands get their arguments through session.Execute: a
 * placement for inserts, then a flag. In the tests, true makes the job act on the selection, and
 * false, after a simulated right click on a header, makes it act on the column clicked. Jobs with
 * a dialog go through EditorGrid.Answer, which fills in the dialog before the command completes.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.Grid.EditorGrid;
using WelmeLio.Core.DynamicTable.GUI.Constant;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.ColumnEdit;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.RowEdit;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewEdit;
using WelmeLio.Editor.WinGUI.Controls;
using WelmeLio.Editor.WinGUI.Forms.EditJob;
using WelmeLio.Editor.WinGUI.Forms.Presentation;
using Xunit;

namespace Editor.Tests.Program
{
    /// <summary>The jobs of the Column menu and of the grid's column-header context menu.</summary>
    public class ColumnTests
    {
        /// <summary>
        /// This CSV has three columns and two rows. An inserted column is named "Column" plus its
        /// count of columns, so the first one added is "Column 4".
        /// </summary>
        private const string Columns = "A,B,C\r\n1,x,p\r\n2,y,q\r\n";

        /// <summary>A right click on the column's header, as before the header's context menu opens.</summary>
        private static void RightClickHeader(EditorSession session, int column) => session.Ui(() =>
        {
            var grid = EditorGrid.Field<EditorGridView>(EditorGrid.View(session), "_editorGrid");
            // The click lands at the centre of the rectangle of Cell(column, -1), the header cell
            // of that column.
            var header = grid.GetCellRectangle(new Cell(column, -1));
            var click = new MouseEventArgs(MouseButtons.Right, 1, header.X + header.Width / 2, header.Y + header.Height / 2, 0);
            // Down then up are invoked through reflection because both handlers are protected
            // members of Control.
            foreach (var handler in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { click });
        });

        /// <summary>Selects the named items of a list of a dialog and presses one of its buttons.</summary>
        private static void Choose(Form dialog, string list, string button, params string[] names)
        {
            // Every item is set, so any item not named is deselected.
            foreach (ListViewItem item in EditorGrid.Field<ListView>(dialog, list).Items) item.Selected = names.Contains(item.Text);
            EditorGrid.Field<Button>(dialog, button).PerformClick();
        }

        [Fact]
        public void InsertBeforeAddsAnEmptyColumnBeforeTheSelection_UndoAndRedo()
        {
            using var session = EditorGrid.Open(Columns);
            // The selection is row 0, columns B and C; the new column goes in before B.
            EditorGrid.Select(session, new CellRect(0, 0, 1, 2));
            var before = EditorGrid.Cells(session);

            Assert.True(session.Execute(typeof(CmdColumnAdd), CellPlacement.RB_Before, true));
            Assert.Equal("A,Column 4,B,C|1,,x,p|2,,y,q", EditorGrid.Cells(session));
            // After the insert the selection covers whole columns.
            Assert.True(session.Ui(() => EditorGrid.View(session).Selection.IsColumns()));
            EditorGrid.AssertUndoRedo(session, before);
        }

        [Fact]
        public void InsertAfterAddsAnEmptyColumnAfterTheSelection()
        {
            using var session = EditorGrid.Open(Columns);
            // Columns A and B are selected, so the new column goes in after B.
            EditorGrid.Select(session, new CellRect(0, 0, 0, 1));

            Assert.True(session.Execute(typeof(CmdColumnAdd), CellPlacement.RB_After, true));
            Assert.Equal("A,B,Column 4,C|1,x,,p|2,y,,q", EditorGrid.Cells(session));
        }

        [Fact]
        public void ControlMinusInsertsBeforeTheSelectedColumn()
        {
            using var session = EditorGrid.Open(Columns);
            EditorGrid.SelectColumns(session, 2, 1);

            EditorGrid.Press(session, Keys.Control | Keys.Subtract);
            // Ctrl+Subtract inserts before the selected column, here C.
            Assert.Equal("A,B,Column 4,C", EditorGrid.Cells(session).Split('|')[0]);
        }

        [Fact]
        public void HeaderMenuInsertsGoBeforeAndAfterTheColumnClicked()
        {
            using var session = EditorGrid.Open(Columns);
            // All columns are selected, yet the header-menu run must follow the right click on B
            // instead.
            EditorGrid.SelectColumns(session, 0, 3);
            RightClickHeader(session, 1);

            Assert.True(session.Execute(typeof(CmdColumnAdd), CellPlacement.RB_Before, false));
            Assert.Equal("A,Column 4,B,C", EditorGrid.Cells(session).Split('|')[0]);
            // After the first insert the old C is at index 3, so the second insert goes after it
            // and is named "Column 5".
            RightClickHeader(session, 3);
            Assert.True(session.Execute(typeof(CmdColumnAdd), CellPlacement.RB_After, false));
            Assert.Equal("A,Column 4,B,C,Column 5", EditorGrid.Cells(session).Split('|')[0]);
        }

        [Fact]
        public void DeleteRemovesTheSelectedColumns_UndoAndRedo()
        {
            using var session = EditorGrid.Open(Columns);
            // Columns A and B of row 1 are selected, and both whole columns are removed.
            EditorGrid.Select(session, new CellRect(1, 1, 0, 1));
            var before = EditorGrid.Cells(session);

            Assert.True(session.Execute(typeof(CmdColumnDelete), true));
            Assert.Equal("C|p|q", EditorGrid.Cells(session));
            EditorGrid.AssertUndoRedo(session, before);
        }

        [Fact]
        public void HeaderMenuDeleteRemovesTheColumnClicked()
        {
            using var session = EditorGrid.Open(Columns);
            EditorGrid.Select(session, new CellRect(0, 0, 2, 2));
            // C is selected, but the right click on A decides which column goes.
            RightClickHeader(session, 0);

            Assert.True(session.Execute(typeof(CmdColumnDelete), false));
            Assert.Equal("B,C|x,p|y,q", EditorGrid.Cells(session));
        }

        [Fact]
        public void SortOrdersTheRowsByTheColumnsChosen_UndoAndRedo()
        {
            using var session = EditorGrid.Open("A,B\r\n1,b\r\n2,c\r\n3,a\r\n");
            var before = EditorGrid.Cells(session);

            Assert.True(EditorGrid.Answer<Form_SortEdit>(session, dialog =>
            {
                Choose(dialog, "lvColumns", "btnAdd", "B");
                foreach (ListViewItem item in EditorGrid.Field<ListView>(dialog, "lvSort").Items) item.Selected = true;
                // Sorting by B descending gives c, b, a, so the rows come out as 2, 1, 3.
                EditorGrid.Field<ToolStripButton>(dialog, "tsbDescending").PerformClick();
            }, typeof(CmdSortEdit)));
            Assert.Equal("A,B|2,c|1,b|3,a", EditorGrid.Cells(session));
            EditorGrid.AssertUndoRedo(session, before);
        }

        [Fact]
        public void HeaderMenuSortStartsWithTheColumnClickedAscending()
        {
            using var session = EditorGrid.Open("A,B\r\n1,b\r\n2,c\r\n3,a\r\n");
            RightClickHeader(session, 1);

            Assert.True(EditorGrid.Answer<Form_SortEdit>(session, dialog =>
                Assert.Equal(new[] { "B" }, EditorGrid.Field<ListView>(dialog, "lvSort").Items.Cast<ListViewItem>().Select(i => i.Text)),
                typeof(CmdSortEdit), true, true));
            // The header menu opens the dialog with B alone, ascending, so a, b, c gives rows 3,
            // 1, 2.
            Assert.Equal("A,B|3,a|1,b|2,c", EditorGrid.Cells(session));
        }

        [Fact]
        public void SortAgainRestoresTheLastSortAfterTheRowsMoved_UndoAndRedo()
        {
            using var session = EditorGrid.Open("A,B\r\n1,b\r\n2,c\r\n3,a\r\n");
            RightClickHeader(session, 1);
            EditorGrid.Answer<Form_SortEdit>(session, dialog => { }, typeof(CmdSortEdit), true, true);
            EditorGrid.SelectRows(session, 0, 1);
            session.Execute(typeof(CmdRowMoveBottom));
            var before = EditorGrid.Cells(session);
            // After the sort by B, the first row "3,a" was moved to the bottom.
            Assert.Equal("A,B|1,b|2,c|3,a", before);

            // The job runs the last sort, B ascending, again and puts "3,a" back on top.
            Assert.True(session.Execute(typeof(CmdSortExecuteLast)));
            Assert.Equal("A,B|3,a|1,b|2,c", EditorGrid.Cells(session));
            EditorGrid.AssertUndoRedo(session, before);
        }

        [Fact]
        public void SchemaAppliesTheColumnsAsEditedInTheDialog_UndoAndRedo()
        {
            using var session = EditorGrid.Open(Columns);
            var before = EditorGrid.Cells(session);

            Assert.True(EditorGrid.Answer<Form_SchemaEditSimple>(session, dialog =>
            {
                dialog.Schema[0].Name = "Key";
                foreach (ListViewItem item in EditorGrid.Field<ListView>(dialog, "lvColumns").Items) item.Selected = item.Text == "B";
                EditorGrid.Field<ToolStripButton>(dialog, "tbbRemove").PerformClick();
            }, typeof(CmdEditSchema)));
            // A is renamed "Key", B is removed, and C's data is kept.
            Assert.Equal("Key,C|1,p|2,q", EditorGrid.Cells(session));
            EditorGrid.AssertUndoRedo(session, before);
        }

        [Fact]
        public void MergeJoinsTheSelectedColumnsIntoANewColumnInsteadOfThem_UndoAndRedo()
        {
            using var session = EditorGrid.Open(Columns);
            EditorGrid.Select(session, new CellRect(0, 0, 0, 1));
            var before = EditorGrid.Cells(session);

            Assert.True(EditorGrid.Answer<Form_ColumnMerge>(session, dialog =>
            {
                Assert.Equal(new[] { "A", "B" }, dialog.SourceColumns.Select(c => c.Name));
                Assert.Null(dialog.TargetColumn);
                EditorGrid.Field<Control_Separator>(dialog, "tbSperator").SeparatorText = "-";
            }, typeof(CmdColumnMerge)));
            // With no target column, a new column named from the sources' names, "A B", takes the
            // place of A and B. Each of its values joins the two cells with "-".
            Assert.Equal("A B,C|1-x,p|2-y,q", EditorGrid.Cells(session));
            EditorGrid.AssertUndoRedo(session, before);
        }

        [Fact]
        public void SplitPutsThePartsInTheTargetColumnsAndTheRestInTheFinalOne_UndoAndRedo()
        {
            using var session = EditorGrid.Open("Full,First,Rest\r\nJohn Smith Jr,,\r\nAnna,,\r\n");
            EditorGrid.Select(session, new CellRect(0, 0, 0, 0));
            var before = EditorGrid.Cells(session);

            Assert.True(EditorGrid.Answer<Form_ColumnSplit>(session, dialog =>
            {
                Assert.Equal("Full", dialog.SplitColumn.Name);
                EditorGrid.Field<Control_Splitter>(dialog, "tbSplitOn").SeparatorText = " ";
                Choose(dialog, "lvSourceColumns", "btnAdd", "First");
                var final = EditorGrid.Field<ComboBox>(dialog, "cbFinalColumn");
                final.SelectedItem = final.Items.OfType<Column>().Single(c => c.Name == "Rest");
            }, typeof(CmdColumnSplit)));
            // The first space-separated part goes to First and everything after it to Rest, so
            // "John Smith Jr" gives "John" and "Smith Jr". "Anna" has no space, so Rest stays
            // empty. Full is kept.
            Assert.Equal("Full,First,Rest|John Smith Jr,John,Smith Jr|Anna,Anna,", EditorGrid.Cells(session));
            EditorGrid.AssertUndoRedo(session, before);
        }

        [Fact]
        public void RemoveEmptyDeletesTheColumnsWithNoValue_UndoAndRedo()
        {
            using var session = EditorGrid.Open("A,B,C\r\n1,,p\r\n2, ,\r\n");
            var before = EditorGrid.Cells(session);

            Assert.True(session.Execute(typeof(CmdColumnRemoveEmpty)));
            // B counts as empty even though one of its cells holds a space. C keeps its single
            // value "p", so it stays.
            Assert.Equal("A,C|1,p|2,", EditorGrid.Cells(session));
            EditorGrid.AssertUndoRedo(session, before);
        }

        [Fact]
        public void RowHeaderNamesTheColumnsAfterTheSelectedRowAndTakesItOut_UndoAndRedo()
        {
            using var session = EditorGrid.Open("A,B\r\nId,Name\r\n1,x\r\n");
            EditorGrid.Select(session, new CellRect(0, 0, 1, 1));
            var before = EditorGrid.Cells(session);

            Assert.True(session.Execute(typeof(CmdMakeRowHeader), true));
            // The selected row "Id,Name" becomes the column names and leaves the data.
            Assert.Equal("Id,Name|1,x", EditorGrid.Cells(session));
            Assert.True(session.Ui(() => session.MainForm.Document.HasHeader));
            EditorGrid.AssertUndoRedo(session, before);
        }

        [Fact]
        public void UndoOfRowHeaderUnderASortGivesBackTheRowInItsPlace_AndSaveWritesTheRowsAsShown()
        {
            using var session = EditorGrid.Open("A,B\r\n2,x\r\n1,y\r\n3,z\r\n");
            RightClickHeader(session, 0);
            EditorGrid.Answer<Form_SortEdit>(session, dialog => { }, typeof(CmdSortEdit), true, true);
            session.Execute(typeof(CmdMakeHeaderRow));
            EditorGrid.Select(session, new CellRect(0, 0, 0, 1));
            var before = EditorGrid.Cells(session);
            // The grid is sorted by A ascending, and the added header row "A,B" is shown first.
            Assert.Equal("A,B|A,B|1,y|2,x|3,z", before);

            Assert.True(session.Execute(typeof(CmdMakeRowHeader), true));
            EditorGrid.AssertUndoRedo(session, before);
            session.Execute(typeof(WelmeLio.Core.Forms.CommandStructure.Commands.CmdUndo));
            Assert.True(session.Execute(typeof(CmdDocumentSave)));
            // The file holds one header line and then the rows in the shown, sorted order, not in
            // the order they were read.
            Assert.Equal("A,B\r\n1,y\r\n2,x\r\n3,z\r\n", System.IO.File.ReadAllText(session.Ui(() => session.MainForm.DocumentPath)));
        }

        [Fact]
        public void HeaderRowPutsTheColumnNamesInAFirstRow_UndoAndRedo()
        {
            using var session = EditorGrid.Open(Columns);
            var before = EditorGrid.Cells(session);

            Assert.True(session.Execute(typeof(CmdMakeHeaderRow)));
            // The names are copied into a new first row, and the document no longer has a header.
            Assert.Equal("A,B,C|A,B,C|1,x,p|2,y,q", EditorGrid.Cells(session));
            Assert.False(session.Ui(() => session.MainForm.Document.HasHeader));
            EditorGrid.AssertUndoRedo(session, before);
            Assert.False(session.Ui(() => session.MainForm.Document.HasHeader));
            session.Execute(typeof(WelmeLio.Core.Forms.CommandStructure.Commands.CmdUndo));
            // Only one more Undo, past the Redo, brings the header back.
            Assert.True(session.Ui(() => session.MainForm.Document.HasHeader));
        }
    }
}
