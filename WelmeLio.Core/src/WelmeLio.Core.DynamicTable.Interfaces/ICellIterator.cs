using System.Collections.Generic;
using WelmeLio.Core.DynamicTable.CellOperation;

namespace WelmeLio.Core.DynamicTable.Interfaces
{
    /// <summary>Walks the cells of a rectangle of a view, row by row, reading and writing them as text.</summary>
    public interface ICellIterator
    {
        /// <summary>The current cell, in view coordinates.</summary>
        ICell Position { get; set; }

        CellRect Bounds { get; }

        /// <summary>When true, moving past the last cell goes back to the first (and the reverse).</summary>
        bool Wrap { get; set; }

        /// <summary>The current cell's value formatted for editing; setting it stores the text.</summary>
        string FormatedValue { get; set; }

        bool MoveFirst();

        bool MoveNext();

        bool MovePrevious();

        bool IsValid();

        /// <summary>Every cell of the bounds, row by row.</summary>
        IEnumerable<Cell> Cells();
    }
}
