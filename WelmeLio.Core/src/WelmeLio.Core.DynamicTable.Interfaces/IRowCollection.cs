using System.Collections.Generic;
using WelmeLio.Core.Collections.IDCollection;
using WelmeLio.Core.DynamicTable.Events;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.RowManipulation;
using WelmeLio.Core.DynamicTable.ReportSource.Shared;

namespace WelmeLio.Core.DynamicTable.Interfaces
{
    /// <summary>The ordered rows of a table or view. Changes made here go to the table.</summary>
    public interface IRowCollection : IEnumerable<Row>
    {
        int Count { get; }

        Row this[int index] { get; }

        bool IsIndexInRange(int index);

        int IndexOf(Row row);

        /// <summary>The row with that ID, or null when it is not in this collection.</summary>
        Row GetFromID(ulong id);

        /// <summary>Appends a row made by Table.CreateRow.</summary>
        void Add(Row row);

        void Clear();

        /// <summary>Inserts count blank rows at index; returns the index used, -1 when none were inserted.</summary>
        int InsertNew(int index, int count);

        /// <summary>Inserts copies of the count rows starting at from, at index to; returns the index used or -1.</summary>
        int InsertCopy(int from, int to, int count);

        /// <summary>Moves a block of rows by offset places and returns where it now is.</summary>
        BlockRef MoveBlock(BlockRef block, int offset);

        /// <summary>Setting a sort reorders the rows (unless HoldSort); Empty keeps the order.</summary>
        RowSort Sort { get; set; }

        /// <summary>The last non-empty sort set.</summary>
        RowSort LastSort { get; }

        /// <summary>While true, setting Sort only records it and leaves the order alone.</summary>
        bool HoldSort { set; }

        IDIndexStatic64<Row> GetRowOrder();

        void ApplyRowOrder(IDIndexStatic64<Row> order, RowSort sort);

        /// <summary>Puts the rows back in their table order and clears the sort.</summary>
        void ApplyOrigionalRowOrder();

        event RowChangeEventHandler RowChange;

        event RowBlockChangeEventHandler RowBlockChange;
    }
}
