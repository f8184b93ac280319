using WelmeLio.Core.DynamicTable.Interfaces;

namespace WelmeLio.Core.DynamicTable.ReportSource.Views
{
    /// <summary>A view of a fixed set of rows of another view; rows the table gains later are not added.</summary>
    public class ViewSelection : View
    {
        public ViewSelection(View view, IRowCollection rows) : base(view.Source, rows, view.FollowsTable)
        {
        }

        protected override bool Accepts(Row row) => false;
    }
}
