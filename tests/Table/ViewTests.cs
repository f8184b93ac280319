/*
 * Checks filtering and sorting of views over a five-row people table. Filters are grouped per
 * column: DataRelation joins the values within one column, and ColumnRelation joins the columns.
 * Sorting reorders only the view, and ApplyRowOrder restores a saved order together with its sort.
 */
using System.Linq;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.RowManipulation;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using Xunit;

namespace Editor.Tests.TableModel
{
    public class ViewTests
    {
        private static Table People()
        {
            var table = new Table();
            var city = table.Columns.Add("City");
            var age = table.Columns.Add("Age", Column.StorageType.Int32);
            var name = table.Columns.Add("Name");
            foreach (var (n, c, a) in new[] { ("Ann", "Paris", 40), ("Bob", "Rome", 25), ("Cid", "Oslo", 50), ("Dan", "Paris", 20), ("Eve", "Rome", 35) })
            {
                var row = table.CreateRow();
                row[name] = n;
                row[city] = c;
                row[age] = a;
                table.Rows.Add(row);
            }
            return table;
        }

        private static string[] Names(View view) => view.Rows.Select(r => (string)r["Name"]).ToArray();

        [Fact]
        public void FilterJoinsColumnsAndValues()
        {
            var table = People();
            using (var view = new ViewFilter(table))
            {
                var city = table.Columns["City"];
                // Lowercase paris still has to match Ann's Paris for the first expected result, so
                // the comparison ignores case.
                view.Filter[city].Add(new Filter(Filter.Comparison.EqualTo, "paris"));
                view.Filter[city].Add(new Filter(Filter.Comparison.EqualTo, "Rome"));
                view.Filter[table.Columns["Age"]].Add(new Filter(Filter.Comparison.GreaterThan, 30));
                view.Filter.DataRelation = FilterGroup.Relation.Or;
                // Paris or Rome, combined with age over 30, leaves Ann at 40 and Eve at 35. Dan is
                // in Paris but is only 20.
                view.Filter.ColumnRelation = FilterGroup.Relation.And;

                Assert.True(view.RefreshRows(false));
                Assert.Equal(new[] { "Ann", "Eve" }, Names(view));

                // Either condition now suffices: Paris or Rome covers four people, and Cid passes
                // on age 50.
                view.Filter.ColumnRelation = FilterGroup.Relation.Or;
                view.RefreshRows(false);
                Assert.Equal(new[] { "Ann", "Bob", "Cid", "Dan", "Eve" }, Names(view));

                // One city cannot equal both Paris and Rome, so no row passes.
                view.Filter.DataRelation = FilterGroup.Relation.And;
                view.Filter.ColumnRelation = FilterGroup.Relation.And;
                view.RefreshRows(false);
                Assert.Empty(Names(view));
            }
        }

        [Fact]
        public void MultiColumnSortAndItsUndo()
        {
            var table = People();
            using (var view = table.CreateSimpleView())
            {
                var before = view.Rows.GetRowOrder();
                var sortBefore = view.Rows.Sort.Clone();

                view.Rows.Sort += table.Columns["Age"];
                // The expected order is City descending (Rome, then Paris, then Oslo), then Age
                // ascending within each city. So the column added with %= ranks first and runs in
                // reverse.
                view.Rows.Sort %= table.Columns["City"];
                Assert.Equal(2, view.Rows.Sort.Count);
                Assert.Equal(new[] { "Bob", "Eve", "Dan", "Ann", "Cid" }, Names(view));

                var sorted = view.Rows.GetRowOrder();
                var sortAfter = view.Rows.Sort.Clone();
                // Restores the saved order and the empty sort, while the replaced sort is kept in
                // LastSort.
                view.Rows.ApplyRowOrder(before, sortBefore);
                Assert.Equal(new[] { "Ann", "Bob", "Cid", "Dan", "Eve" }, Names(view));
                Assert.True(view.Rows.Sort.IsEmpty());
                Assert.Equal(sortAfter, view.Rows.LastSort);

                view.Rows.ApplyRowOrder(sorted, sortAfter);
                Assert.Equal(new[] { "Bob", "Eve", "Dan", "Ann", "Cid" }, Names(view));
                // Sorting the view left the table's own rows in insertion order.
                Assert.Equal(new[] { "Ann", "Bob", "Cid", "Dan", "Eve" }, table.Rows.Select(r => (string)r["Name"]).ToArray());
            }
        }
    }
}
