/*
 * Exercises change capture on a Table. Edits made between BeginCapture and EndCapture come back as
 * one change set. Its ReverseChanges undoes them and returns the opposite set, so undo and redo
 * can alternate. One test mixes a cell edit, a row insert and a column delete on a 3 by 3 grid,
 * and the other clears 100,000 sorted rows and drops a column.
 */
using System.Linq;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using Xunit;

namespace Editor.Tests.TableModel
{
    public class EditCaptureTests
    {
        /// <summary>
        /// Fills each cell with its column letter and row number, so row 1 reads a1,b1,c1.
        /// </summary>
        private static Table Grid(out ViewTable view)
        {
            var table = new Table();
            table.Columns.Add("A");
            table.Columns.Add("B");
            table.Columns.Add("C");
            view = table.CreateSimpleView();
            view.Rows.InsertNew(0, 3);
            for (var r = 0; r < 3; r++)
            {
                for (var c = 0; c < 3; c++) view.SetValue(r, c, $"{(char)('a' + c)}{r}");
            }
            return table;
        }

        /// <summary>
        /// Joins rows with | and cells with commas, showing null as -, which marks a blank inserted
        /// row.
        /// </summary>
        private static string Dump(View view) =>
            string.Join("|", view.Rows.Select(r => string.Join(",", view.Columns.Select(c => (string)r[c] ?? "-"))));

        [Fact]
        public void CellEditRowInsertAndColumnDeleteUndoAndRedo()
        {
            var table = Grid(out var view);
            var original = Dump(view);

            table.BeginCapture();
            view.SetValue(1, 1, "changed");
            view.Rows.InsertNew(2, 1);
            table.Columns[0].Delete();
            var undo = table.EndCapture();
            var edited = Dump(view);

            Assert.Equal(3, undo.ChangeCount);
            Assert.True(undo.HasCells());
            // The row inserted at 2 shows as -,- and deleting column A drops the first value of
            // every row.
            Assert.Equal("b0,c0|changed,c1|-,-|b2,c2", edited);

            var redo = undo.ReverseChanges();
            Assert.Equal(original, Dump(view));
            Assert.Equal(new[] { "A", "B", "C" }, table.Columns.GetColumnNames());

            var undoAgain = redo.ReverseChanges();
            Assert.Equal(edited, Dump(view));

            undoAgain.ReverseChanges();
            Assert.Equal(original, Dump(view));
            view.Dispose();
        }

        [Fact]
        public void HundredThousandRowsSortDeleteAndUndo()
        {
            var table = new Table();
            var key = table.Columns.Add("Key", Column.StorageType.Int32);
            var text = table.Columns.Add("Text");
            var rows = Enumerable.Range(0, 100000).Select(i =>
            {
                var row = table.CreateRow();
                // 7919 shares no factor with 100000, so the keys are a permutation of 0 to 99999
                // and the sorted view runs from 0 to 99999.
                row[key] = (i * 7919) % 100000;
                row[text] = "r" + i;
                return row;
            }).ToList();
            foreach (var row in rows) table.Rows.Add(row);

            using (var view = table.CreateSimpleView())
            {
                view.Rows.Sort += key;
                Assert.Equal(0, view.Rows[0][key]);
                Assert.Equal(99999, view.Rows[99999][key]);

                table.BeginCapture();
                text.Delete();
                view.Rows.Clear();
                var undo = table.EndCapture();
                Assert.Equal(0, table.Rows.Count);

                undo.ReverseChanges();
                Assert.Equal(100000, view.Rows.Count);
                // Table order is insertion order rather than the view's sort, so the first table
                // row is r0 again.
                Assert.Equal("r0", table.Rows[0][text]);
                Assert.Equal(2, view.Columns.Count);
            }
        }
    }
}
