namespace WelmeLio.Core.DynamicTable.Interfaces
{
    /// <summary>A rectangle of cells: rows by columns. Tables, views and cell blocks are sources.</summary>
    public interface ICellSource
    {
        IColumnCollection Columns { get; }

        IRowCollection Rows { get; }

        object this[int row, int column] { get; }
    }
}
