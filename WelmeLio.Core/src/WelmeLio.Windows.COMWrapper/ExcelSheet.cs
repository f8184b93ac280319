using System.Reflection;

namespace WelmeLio.Windows.COMWrapper
{
    /// <summary>A worksheet of a workbook opened by Excel.NewSheet.</summary>
    public sealed class ExcelSheet
    {
        private readonly object _application;
        private readonly object _cells;

        internal ExcelSheet(object application, object sheet)
        {
            _application = application;
            _cells = Excel.Invoke(sheet, "Cells", BindingFlags.GetProperty);
        }

        /// <summary>Sets a cell's value; row and column count from 1.</summary>
        public void SetCell(int row, int column, object value) =>
            Excel.Invoke(Excel.Invoke(_cells, "Item", BindingFlags.GetProperty, row, column), "Value2", BindingFlags.SetProperty, value);

        /// <summary>Shows Excel with the workbook and leaves it to the user.</summary>
        public void Show()
        {
            Excel.Invoke(_application, "Visible", BindingFlags.SetProperty, true);
            Excel.Invoke(_application, "UserControl", BindingFlags.SetProperty, true);
        }
    }
}
