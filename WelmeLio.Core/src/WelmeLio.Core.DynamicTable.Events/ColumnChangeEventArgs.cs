using System;
using WelmeLio.Core.DynamicTable.Interfaces;

namespace WelmeLio.Core.DynamicTable.Events
{
    /// <summary>
    /// What happened to a column collection. The short names are the older spelling of the same
    /// change and share its value.
    /// </summary>
    public enum ColumnChangeType
    {
        Added,
        Removed,
        Moved,
        Renamed,
        ConfigurationChanged,
        Cleared,
        Add = Added,
        Remove = Removed,
        Move = Moved,
        Change = ConfigurationChanged,
    }

    public delegate void ColumnChangeEventHandler(IColumnCollection sender, ColumnChangeEventArgs e);

    public class ColumnChangeEventArgs : EventArgs
    {
        public ColumnChangeEventArgs(ColumnChangeType change, int index)
        {
            Change = change;
            Index = index;
        }

        public ColumnChangeType Change { get; }

        /// <summary>The column's index; -1 for Cleared.</summary>
        public int Index { get; }
    }
}
