/*
 * Drives the Filter commands through an EditorSession, running every control access on the UI
 * thread through session.Ui. NewFilter runs CmdFilterAdd, answers its dialog with a column and a
 * Contains condition, and returns the filter page that then becomes the current host's report
 * view. Rows reads what that page shows and AddFilter appends further conditions without the
 * dialog. The tests then run the join, close, delete and undo commands and compare the page's rows
 * and the document's cells with the expected values.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.Grid.EditorGrid;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.RowEdit;
using WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewFilter;
using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Editor.WinGUI.Forms.Presentation;
using Xunit;
using static Editor.Tests.Program.CellTests;

namespace Editor.Tests.Program
{
    /// <summary>The jobs of the Filter menu and of the filter page's context menu.</summary>
    public class FilterTests
    {
        /// <summary>
        /// A header row and four data rows, so that "3" in column B matches only the row a3, and
        /// "1" in column C matches only a1.
        /// </summary>
        private const string Grid = "A,B,C\r\na1,b1,c1\r\na2,b2,c2\r\na3,b3,c3\r\na4,b4,c4\r\n";

        /// <summary>Filter, New: the dialog asks for a column, a comparison and a value.</summary>
        private static Control_ViewFilter NewFilter(EditorSession session, string column, string contains)
        {
            // The callback replaces both the column and the condition, so whatever the dialog was
            // seeded with for index -1 does not reach the new page.
            session.ExecuteWithDialog<Form_Filter>(typeof(CmdFilterAdd), dialog =>
            {
                dialog.Column = dialog.CurrentSource.Columns[column];
                dialog.FilterEdit = new Filter(Filter.Comparison.Contains, contains);
                Click(dialog, "btnUpdate");
            }, "New", -1);
            // The new filter page is now the current host, so the cast fails if no page was
            // opened.
            return session.Ui(() => (Control_ViewFilter)session.MainForm.GetCurrentHost().ReportView);
        }

        /// <summary>
        /// Reads column 0 of each row the page's data view holds, as text; for B containing "3"
        /// that is ["a3"].
        /// </summary>
        private static string[] Rows(EditorSession session, Control_ViewFilter filter) =>
            session.Ui(() => Enumerable.Range(0, filter.DataView.Rows.Count).Select(r => filter.DataView[r, 0].ToString()).ToArray());

        /// <summary>
        /// Appends a condition to the named column's list in the page's current filter, bypassing
        /// the dialog; how it joins with the others depends on the join commands.
        /// </summary>
        private static void AddFilter(EditorSession session, Control_ViewFilter filter, string column, string contains) =>
            session.Ui(() => filter.CurrentFilter[filter.DataView.Columns[column]].Add(new Filter(Filter.Comparison.Contains, contains)));

        [Fact]
        public void NewFilterOpensAPageWithTheRowsTheFilterMatches()
        {
            using var session = Open(Grid);
            var filter = NewFilter(session, "B", "3");
            Assert.Equal(new[] { "a3" }, Rows(session, filter));
            // The document view keeps its four rows and the page holds one, so the sum is 5:
            // filtering does not take rows out of the document.
            Assert.Equal(5, session.Ui(() => View(session).DataView.Rows.Count + filter.DataView.Rows.Count));
        }

        [Fact]
        public void NewFilterOnANumberColumnOpensWithAComparisonOfThatType()
        {
            using var session = Open("A,N\r\na,1\r\nb,2\r\nc,3\r\n");
            // Once N holds Int32 values, GreaterThan 1 compares numbers and keeps b (2) and c (3).
            session.Ui(() => View(session).DataView.Columns["N"].ColumnType = Column.StorageType.Int32);
            Select(session, new CellRect(0, 0, 1, 1));
            session.ExecuteWithDialog<Form_Filter>(typeof(CmdFilterAdd), dialog =>
            {
                dialog.FilterEdit = new Filter(Filter.Comparison.GreaterThan, 1);
                Click(dialog, "btnUpdate");
            }, "New", 1);
            var filter = session.Ui(() => (Control_ViewFilter)session.MainForm.GetCurrentHost().ReportView);
            Assert.Equal(new[] { "b", "c" }, Rows(session, filter));
        }

        [Fact]
        public void NewFilterIsSeededWithTheValueClickedOnlyInTheColumnClicked()
        {
            using var session = Open(Grid);
            // Clicks column 0, row 1 (the cell holding "a2") in the grid that the view keeps in
            // its private _editorGrid field.
            session.Ui(() => GridViewTests.Click(EditorGrid.Field<EditorGridView>(View(session), "_editorGrid"), new Cell(0, 1)));
            // -1 takes the column clicked; an index may name another column, whose filter starts empty.
            foreach (var (column, seed) in new[] { (-1, "a2"), (0, "a2"), (1, "") })
            {
                // Captured inside the callback, which cancels the dialog so that no page opens
                // between rounds.
                object seeded = null;
                session.ExecuteWithDialog<Form_Filter>(typeof(CmdFilterAdd), dialog =>
                {
                    seeded = dialog.FilterEdit.ValueOne;
                    Click(dialog, "btnCancel");
                }, "New", column);
                Assert.Equal(seed, seeded);
            }
        }

        [Fact]
        public void JoinColumnOrAndAndCombineTheFiltersOfDifferentColumns()
        {
            using var session = Open(Grid);
            var filter = NewFilter(session, "B", "3");
            AddFilter(session, filter, "C", "1");
            // B containing "3" matches only a3 and C containing "1" only a1, so their AND leaves
            // nothing; OR then shows both.
            Assert.Empty(Rows(session, filter));
            session.Execute(typeof(CmdFilterColOr));
            Assert.Equal(new[] { "a1", "a3" }, Rows(session, filter));
            session.Execute(typeof(CmdFilterColAnd));
            Assert.Empty(Rows(session, filter));
        }

        [Fact]
        public void JoinDataOrAndAndCombineTheFiltersOfOneColumn()
        {
            using var session = Open(Grid);
            var filter = NewFilter(session, "B", "b");
            AddFilter(session, filter, "B", "2");
            // B containing "b" matches all four rows, so under AND only the "2" condition narrows
            // them to a2; adding "4" leaves nothing, and OR brings all four back.
            session.Execute(typeof(CmdFilterDataAnd));
            Assert.Equal(new[] { "a2" }, Rows(session, filter));
            AddFilter(session, filter, "B", "4");
            Assert.Empty(Rows(session, filter));
            session.Execute(typeof(CmdFilterDataOr));
            Assert.Equal(new[] { "a1", "a2", "a3", "a4" }, Rows(session, filter));
        }

        [Fact]
        public void ClickingAConditionEditsThatCondition()
        {
            using var session = Open(Grid);
            var filter = NewFilter(session, "B", "3");
            AddFilter(session, filter, "B", "4");
            // The label lists the page's conditions as links, and the link's LinkData is the
            // Filter object the dialog then edits.
            var label = session.Ui(() => (LinkLabel)filter.Controls.Find("llblFilter", true).Single());
            var link = session.Ui(() => label.Links[1]);
            session.WithDialog<Form_Filter>(() =>
            {
                // As a click on the second condition's link does.
                session.Ui(() => typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(label, new object[] { new LinkLabelLinkClickedEventArgs(link) }));
                // Returning true lets WithDialog wait for the dialog that the link click opens.
                return true;
            }, dialog =>
            {
                Assert.Same(link.LinkData, dialog.FilterEdit);
                dialog.FilterEdit = new Filter(Filter.Comparison.Contains, "2");
                Click(dialog, "btnUpdate");
            });
            // With "4" replaced by "2", the rows matching "3" or "2" are shown.
            Assert.Equal(new[] { "a2", "a3" }, Rows(session, filter));
        }

        [Fact]
        public void CloseRemovesTheFilterPage()
        {
            using var session = Open(Grid);
            NewFilter(session, "B", "3");
            session.Execute(typeof(CmdFilterClose));
            // Closing the page returns the current host to the document view, and no page named
            // "Filter 1" is left.
            Assert.IsType<Control_ViewDocument>(session.Ui(() => session.MainForm.GetCurrentHost().ReportView));
            Assert.Null(session.Ui(() => session.MainForm.FindFilterPage("Filter 1")));
        }

        [Fact]
        public void DeleteOnTheFilterPageDeletesTheDocumentRowAndUndoBringsItBack()
        {
            using var session = Open(Grid);
            var filter = NewFilter(session, "B", "3");
            // Row 0 of the page is a3, so the delete reaches the document row a3.
            session.Ui(() => filter.SelectRow(0));
            session.Execute(typeof(CmdRowDelete));
            Assert.Equal(new[] { "a1|b1|c1", "a2|b2|c2", "a4|b4|c4" }, Cells(session));
            Assert.Empty(Rows(session, filter));
            session.Execute(typeof(CmdUndo));
            // Undo puts a3 back at index 2, and the filter page picks it up again.
            Assert.Equal("a3|b3|c3", Cells(session)[2]);
            Assert.Equal(new[] { "a3" }, Rows(session, filter));
        }
    }
}
