using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;

namespace WelmeLio.Core.DynamicTable.Grid.Interfaces
{
    /// <summary>
    /// A control showing a source in a grid; commands read its selection and drive selection and
    /// scrolling through it.
    /// </summary>
    public interface ICellSelectionContainer
    {
        IReportSource DataSource { get; }

        ICellSelection Selection { get; }

        ICell CurrentCell { get; }

        /// <summary>The column index of the last mouse hit.</summary>
        int LastColumnIndexHit { get; }

        /// <summary>A view over the source showing only the columns now shown.</summary>
        IReportSource CreateSelectionView();

        /// <summary>An iterator over every cell of the source.</summary>
        ICellIterator CreateIterator();

        /// <summary>True selects every cell, false clears the selection.</summary>
        void SelectAll(bool selected);

        void SelectRow(int row);

        void SelectRows(int row, int count);

        void SelectColumn(Column column);

        void SelectColumn(int column);

        void SelectColumns(int column, int count);

        void SelectCell(Cell cell);

        void SelectCells(CellRect rect);

        /// <summary>Scrolls the row into view.</summary>
        void GotoRow(int row);

        void GotoColumn(Column column);

        void GotoColumn(int column);

        Form FindForm();
    }
}
