namespace WelmeLio.Core.DynamicTable.ReportSource.Views
{
    /// <summary>The plain view of a whole table.</summary>
    public class ViewTable : View
    {
        public ViewTable(Table source) : base(source, source.Rows, true)
        {
        }
    }
}
