/*
 * Runs the Row menu commands on small CSV tables opened through EditorGrid and compares the whole
 * table afterwards, as EditorGrid.Cells writes it: rows joined by "|", cells by ",", header first.
 * As the expected results show, a CellRect here gives first row, last row, first column and last
 * column. SelectRows takes a first data row and a count. Commands that open a dialog go through
 * EditorGrid.Answer, whose lambda sets the dialog's controls. Most tests also keep the table from
 * before the command and pass it to EditorGrid.AssertUndoRedo.
 */
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.GUI.Constant;
using WelmeLio.Core.DynamicTable.Grid.EditorGrid;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Editor.WinGUI;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.RowEdit;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewEdit;
using WelmeLio.Editor.WinGUI.Controls;
using WelmeLio.Editor.WinGUI.Forms.EditJob;
using Xunit;

namespace Editor.Tests.Program
{
    /// <summary>The jobs of the Row menu (with their toolbar buttons and context-menu items).</summary>
    public class RowTests
    {
        /// <summary>
        /// A header and three data rows: data rows 0, 1 and 2 hold 1,x, 2,y and 3,z.
        /// </summary>
        private const string Rows = "A,B\r\n1,x\r\n2,y\r\n3,z\r\n";

        /// <summary>Moves the column from the available list of the dialog's column chooser to its chosen list, as its add button does.</summary>
        private static void ChooseColumn(Form_ColumnSelect dialog, string name)
        {
            // The chooser's private controls are reached by field name.
            var chooser = EditorGrid.Field<Control_ColumnSelect>(dialog, "control_ColumnSelect");
            // Every item is selected or deselected, so the Add click moves only the item with the
            // given name.
            foreach (ListViewItem item in EditorGrid.Field<ListView>(chooser, "lvAvailableColumns").Items) item.Selected = item.Text == name;
            EditorGrid.Field<Button>(chooser, "btnAdd").PerformClick();
        }

        [Fact]
        public void InsertAboveAddsAnEmptyRowAboveTheSelection_UndoAndRedo()
        {
            using var session = EditorGrid.Open(Rows);
            // This rect marks data row 1 (2,y) in column 1, so the empty row lands before 2,y and
            // the current cell becomes column 0 of the new row, Cell(0,1).
            EditorGrid.Select(session, new CellRect(1, 1, 1, 1));
            var before = EditorGrid.Cells(session);

            // RB_Before places the rows above the selection. False asks for empty rows; true, as
            // in the duplicate test, copies the selected rows.
            Assert.True(session.Execute(typeof(CmdRowAdd), CellPlacement.RB_Before, false));
            Assert.Equal("A,B|1,x|,|2,y|3,z", EditorGrid.Cells(session));
            Assert.Equal(new Cell(0, 1), EditorGrid.Current(session));
            EditorGrid.AssertUndoRedo(session, before);
        }

        [Fact]
        public void InsertBelowAddsAsManyEmptyRowsAsAreSelectedBelowThem()
        {
            using var session = EditorGrid.Open(Rows);
            // Rows 0 and 1 are selected, so two empty rows follow 2,y.
            EditorGrid.SelectRows(session, 0, 2);

            Assert.True(session.Execute(typeof(CmdRowAdd), CellPlacement.RB_After, false));
            Assert.Equal("A,B|1,x|2,y|,|,|3,z", EditorGrid.Cells(session));
        }

        [Fact]
        public void AppendAddsOneEmptyRowAtTheEnd()
        {
            using var session = EditorGrid.Open(Rows);
            EditorGrid.SelectRows(session, 0, 2);

            // Append ignores the two selected rows and adds one row after 3,z.
            Assert.True(session.Execute(typeof(CmdRowAdd), CellPlacement.RB_Append));
            Assert.Equal("A,B|1,x|2,y|3,z|,", EditorGrid.Cells(session));
        }

        [Fact]
        public void DuplicateBelowCopiesTheSelectedRowsBelowThem_UndoAndRedo()
        {
            using var session = EditorGrid.Open(Rows);
            // The rect covers data rows 0 to 1 in column 0; both whole rows are copied, in order,
            // after the last selected row.
            EditorGrid.Select(session, new CellRect(0, 1, 0, 0));
            var before = EditorGrid.Cells(session);

            Assert.True(session.Execute(typeof(CmdRowAdd), CellPlacement.RB_After, true));
            Assert.Equal("A,B|1,x|2,y|1,x|2,y|3,z", EditorGrid.Cells(session));
            EditorGrid.AssertUndoRedo(session, before);
        }

        [Fact]
        public void DeleteRowRemovesTheRowsOfTheSelectedCells_UndoAndRedo()
        {
            using var session = EditorGrid.Open(Rows);
            // Cells of rows 0 and 1 in column 1 are selected; the delete removes their whole rows
            // and leaves only 3,z.
            EditorGrid.Select(session, new CellRect(0, 1, 1, 1));
            var before = EditorGrid.Cells(session);

            Assert.True(session.Execute(typeof(CmdRowDelete)));
            Assert.Equal("A,B|3,z", EditorGrid.Cells(session));
            EditorGrid.AssertUndoRedo(session, before);
        }

        [Fact]
        public void MergeJoinsTheRowsWithTheSameKeyIntoTheFirst_UndoAndRedo()
        {
            using var session = EditorGrid.Open("Key,Value\r\na,1\r\nb,2\r\na,3\r\n");
            EditorGrid.Select(session, new CellRect(0, 0, 0, 0));
            var before = EditorGrid.Cells(session);

            Assert.True(EditorGrid.Answer<Form_RowMerge>(session, dialog =>
            {
                // The dialog starts with the selected cell's column, Key, as the key column.
                Assert.Equal(new[] { "Key" }, System.Array.ConvertAll(dialog.KeyColumns, c => c.Name));
                // Values of rows that share a key are joined with this separator into the first
                // such row: a,1 and a,3 become a,1;3, placed where the first a was.
                EditorGrid.Field<Control_Separator>(dialog, "tbSperator").SeparatorText = ";";
            }, typeof(CmdRowMerge)));
            Assert.Equal("Key,Value|a,1;3|b,2", EditorGrid.Cells(session));
            EditorGrid.AssertUndoRedo(session, before);
        }

        [Fact]
        public void SplitPutsEachPartOfTheCellInARowOfItsOwn_UndoAndRedo()
        {
            using var session = EditorGrid.Open("Key,Value\r\na,1;2\r\nb,3\r\n");
            EditorGrid.Select(session, new CellRect(0, 0, 1, 1));
            var before = EditorGrid.Cells(session);

            Assert.True(EditorGrid.Answer<Form_RowSplit>(session, dialog =>
            {
                // The selected Value cell sets the column to split. Splitting "1;2" on ";" with
                // the copy option gives rows a,1 and a,2, with the key repeated in each.
                Assert.Equal("Value", dialog.SplitColumn.Name);
                EditorGrid.Field<Control_Splitter>(dialog, "tbSplitOn").SeparatorText = ";";
                EditorGrid.Field<RadioButton>(dialog, "rbRowActionCopy").Checked = true;
            }, typeof(CmdRowSplit)));
            Assert.Equal("Key,Value|a,1|a,2|b,3", EditorGrid.Cells(session));
            EditorGrid.AssertUndoRedo(session, before);
        }

        [Fact]
        public void RemoveEmptyDeletesTheRowsEmptyInTheChosenColumns_UndoAndRedo()
        {
            using var session = EditorGrid.Open("A,B\r\n1,x\r\n,y\r\n,\r\n");
            var before = EditorGrid.Cells(session);

            // Rows ",y" and "," are both empty in column A and are removed, although ",y" has a
            // value in B; only the chosen column counts.
            Assert.True(EditorGrid.Answer<Form_ColumnSelect>(session, dialog => ChooseColumn(dialog, "A"), typeof(CmdRowRemoveEmpty)));
            Assert.Equal("A,B|1,x", EditorGrid.Cells(session));
            EditorGrid.AssertUndoRedo(session, before);
        }

        [Fact]
        public void RemoveDuplicatesDeletesTheRowsRepeatingAnEarlierOneInTheChosenColumns_UndoAndRedo()
        {
            using var session = EditorGrid.Open("A,B\r\n1,x\r\n2,X\r\n1,y\r\n");
            var before = EditorGrid.Cells(session);

            // Only column A is compared: 1,y repeats the 1 of the first row and is removed
            // although its B differs, while 2,X stays.
            Assert.True(EditorGrid.Answer<Form_RowRemoveDuplicate>(session, dialog => ChooseColumn(dialog, "A"), typeof(CmdRowRemoveDuplicate)));
            Assert.Equal("A,B|1,x|2,X", EditorGrid.Cells(session));
            EditorGrid.AssertUndoRedo(session, before);
        }

        [Fact]
        public void RemoveDuplicatesTakesAnAppendedBlankRowForADuplicateOfTheFilesBlankRows_MatchingCase()
        {
            using var session = EditorGrid.Open("A,B\r\nx,1\r\n,\r\nX,1\r\n,\r\ny,2\r\n");
            // Blank rows come from the file at data rows 1 and 3; the appended row is a third
            // blank row at the end.
            Assert.True(session.Execute(typeof(CmdRowAdd), CellPlacement.RB_Append));

            Assert.True(EditorGrid.Answer<Form_RowRemoveDuplicate>(session, dialog =>
            {
                ChooseColumn(dialog, "A");
                ChooseColumn(dialog, "B");
                // With match case on, X,1 is not a repeat of x,1 and stays. The second blank row
                // from the file and the appended row both repeat the first blank row and are
                // removed.
                EditorGrid.Field<CheckBox>(dialog, "cbMatchCase").Checked = true;
            }, typeof(CmdRowRemoveDuplicate)));
            Assert.Equal("A,B|x,1|,|X,1|y,2", EditorGrid.Cells(session));
        }

        [Fact]
        public void RemovingTheCurrentLastRowOrColumnMovesTheCurrentCellIntoTheTableAndPaints()
        {
            // The table has empty data rows 1 and 2, and column C is empty throughout.
            using var session = EditorGrid.Open("A,B,C\r\nx,1,\r\n,,\r\n,,\r\ny,2,\r\n");
            var grid = EditorGrid.Field<EditorGridView>(EditorGrid.View(session), "_editorGrid");
            // The current cell starts on the last row, y,2, in column B.
            EditorGrid.Select(session, new CellRect(3, 3, 1, 1));

            Assert.True(EditorGrid.Answer<Form_RowRemoveDuplicate>(session, dialog => ChooseColumn(dialog, "A"), typeof(CmdRowRemoveDuplicate)));
            // Removing the duplicate blank row leaves three rows, so the current cell moves up
            // onto the new last row, Cell(1,2).
            Assert.Equal(new Cell(1, 2), EditorGrid.Current(session));
            // Refresh repaints at once, so painting runs with the moved current cell.
            session.Ui(() => grid.Refresh());

            // The current cell is put in column C, the column the next command removes.
            EditorGrid.Select(session, new CellRect(2, 2, 2, 2));
            Assert.True(session.Execute(typeof(CmdColumnRemoveEmpty)));
            Assert.Equal("A,B|x,1|,|y,2", EditorGrid.Cells(session));
            // Column C is dropped, and the current cell moves back to column B of the same row.
            Assert.Equal(new Cell(1, 2), EditorGrid.Current(session));
            session.Ui(() => grid.Refresh());
        }

        [Fact]
        public void MoveUpMovesTheSelectedRowsOneUpAndKeepsThemSelected_UndoAndRedo()
        {
            using var session = EditorGrid.Open(Rows);
            // Rows 1 and 2 move above 1,x. The selection bounds afterwards cover data rows 0 to 1
            // across both columns.
            EditorGrid.SelectRows(session, 1, 2);
            var before = EditorGrid.Cells(session);

            Assert.True(session.Execute(typeof(CmdRowMoveUp)));
            Assert.Equal("A,B|2,y|3,z|1,x", EditorGrid.Cells(session));
            Assert.Equal(new CellRect(0, 1, 0, 1), session.Ui(() => EditorGrid.View(session).Selection.Bounds));
            EditorGrid.AssertUndoRedo(session, before);
        }

        [Fact]
        public void MoveDownMovesTheSelectedRowOneDown()
        {
            using var session = EditorGrid.Open(Rows);
            EditorGrid.SelectRows(session, 0, 1);

            Assert.True(session.Execute(typeof(CmdRowMoveDown)));
            Assert.Equal("A,B|2,y|1,x|3,z", EditorGrid.Cells(session));
        }

        [Fact]
        public void ASavedMoveLeavesTheDocumentSaved_AMoveAfterItOrItsUndoDoNot()
        {
            using var session = EditorGrid.Open(Rows);
            // Reads the main form's dirty flag on the UI thread.
            bool Dirty() => session.Ui(() => session.MainForm.DocumentIsDirty());
            EditorGrid.SelectRows(session, 0, 1);
            Assert.True(session.Execute(typeof(CmdRowMoveDown)));
            Assert.True(session.Execute(typeof(CmdDocumentSave)));
            Assert.False(Dirty());

            // After the save, one more move marks the document dirty. Undoing that move returns to
            // the saved state and clears the flag. Undoing the earlier move leaves it dirty again.
            Assert.True(session.Execute(typeof(CmdRowMoveDown)));
            Assert.True(Dirty());
            Assert.True(session.Execute(typeof(CmdUndo)));
            Assert.False(Dirty());
            Assert.True(session.Execute(typeof(CmdUndo)));
            Assert.True(Dirty());
        }

        [Fact]
        public void MoveTopMovesTheSelectedRowFirst()
        {
            using var session = EditorGrid.Open(Rows);
            // Selects row 2, 3,z, alone, which then goes to the top.
            EditorGrid.SelectRows(session, 2, 1);

            Assert.True(session.Execute(typeof(CmdRowMoveTop)));
            Assert.Equal("A,B|3,z|1,x|2,y", EditorGrid.Cells(session));
        }

        [Fact]
        public void MoveBottomMovesTheSelectedRowLast_UndoAndRedo()
        {
            using var session = EditorGrid.Open(Rows);
            // Row 0, 1,x, goes after 3,z.
            EditorGrid.SelectRows(session, 0, 1);
            var before = EditorGrid.Cells(session);

            Assert.True(session.Execute(typeof(CmdRowMoveBottom)));
            Assert.Equal("A,B|2,y|3,z|1,x", EditorGrid.Cells(session));
            EditorGrid.AssertUndoRedo(session, before);
        }
    }
}
