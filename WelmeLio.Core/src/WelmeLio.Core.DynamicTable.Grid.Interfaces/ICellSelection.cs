using System.Collections.Generic;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;

namespace WelmeLio.Core.DynamicTable.Grid.Interfaces
{
    /// <summary>
    /// A grid's one rectangular selection: empty, cells, whole rows, whole columns or all. Bounds and
    /// CellColumns come from IStoreEnumerator, so the bulk edits of a view take a selection.
    /// </summary>
    public interface ICellSelection : IStoreEnumerator
    {
        /// <summary>The number of cells selected.</summary>
        int CellCount { get; }

        bool IsEmpty();

        /// <summary>One cell selected as a cell.</summary>
        bool IsSingle();

        /// <summary>More than one cell selected as cells.</summary>
        bool IsBlock();

        /// <summary>Whole rows selected through the row headers, or all.</summary>
        bool IsRows();

        /// <summary>Whole columns selected through the column headers, or all.</summary>
        bool IsColumns();

        bool IsAll();

        /// <summary>Cells selected that span every column.</summary>
        bool IsCellRows();

        /// <summary>Cells selected that span every row.</summary>
        bool IsCellColumns();

        /// <summary>True when the grid or a selected column does not allow editing.</summary>
        bool IsReadOnly();

        bool ContainsColumn(int column);

        /// <summary>Walks the selected cells row by row.</summary>
        ICellIterator CreateIterator();

        /// <summary>A view of the selected rows showing the selected columns.</summary>
        IReportSource CreateSelectionView();

        /// <summary>Fills the block with a copy of the selected cells and their columns.</summary>
        void Capture(CellBlock block);

        /// <summary>What is selected, as a copied block records it.</summary>
        BlockShape Shape { get; }
    }
}
