using System;
using WelmeLio.Core.DynamicTable.Interfaces;

namespace WelmeLio.Core.DynamicTable.Events
{
    public enum RowChangeType
    {
        Insert,
        Delete,
        /// <summary>A cell value of the row changed.</summary>
        Change,
    }

    /// <summary>Changes to the collection as a whole.</summary>
    public enum RowBlockChangeType
    {
        /// <summary>The rows were replaced or reordered (sort, filter refresh, row order).</summary>
        Replaced,
        Cleared,
    }

    public delegate void RowChangeEventHandler(IRowCollection sender, RowChangeEventArgs e);

    public delegate void RowBlockChangeEventHandler(IRowCollection sender, RowBlockChangeEventArgs e);

    public class RowChangeEventArgs : EventArgs
    {
        public RowChangeEventArgs(RowChangeType change, int index, int count)
        {
            Change = change;
            Index = index;
            Count = count;
        }

        public RowChangeType Change { get; }

        /// <summary>The first row affected; for Delete its index before the removal.</summary>
        public int Index { get; }

        public int Count { get; }
    }

    public class RowBlockChangeEventArgs : EventArgs
    {
        public RowBlockChangeEventArgs(RowBlockChangeType change)
        {
            Change = change;
        }

        public RowBlockChangeType Change { get; }
    }
}
