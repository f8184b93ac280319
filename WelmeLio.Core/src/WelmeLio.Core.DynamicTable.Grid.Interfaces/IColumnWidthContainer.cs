using WelmeLio.Core.DynamicTable.ReportSource;

namespace WelmeLio.Core.DynamicTable.Grid.Interfaces
{
    /// <summary>
    /// Pixel widths of a grid's columns, shared with the view's column layout and with printing.
    /// </summary>
    public interface IColumnWidthContainer
    {
        /// <summary>Smallest width auto width gives a column.</summary>
        int MinColumnWidth { get; set; }

        /// <summary>Largest width auto width gives a column; -1 means no limit.</summary>
        int MaxColumnWidth { get; set; }

        /// <summary>The width of the column, or the default width if none was set.</summary>
        int GetWidth(Column column);

        void SetWidth(Column column, int width);
    }
}
