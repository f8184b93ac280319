using WelmeLio.Core.DynamicTable.Interfaces;

namespace WelmeLio.Core.DynamicTable.ReportSource.Views
{
    /// <summary>A view's rows with all of the table's columns in table order: what a save writes.</summary>
    public class ViewOriginalColumns : ICellSource
    {
        private readonly View _view;

        public ViewOriginalColumns(View view)
        {
            _view = view;
        }

        public IColumnCollection Columns => _view.Source.Columns;

        public IRowCollection Rows => _view.Rows;

        public object this[int row, int column] => _view.Rows[row][_view.Source.Columns[column]];
    }
}
