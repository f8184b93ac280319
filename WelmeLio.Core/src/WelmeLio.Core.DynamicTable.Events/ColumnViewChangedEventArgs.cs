using System;

namespace WelmeLio.Core.DynamicTable.Events
{
    /// <summary>
    /// What happened to a view's column layout. Inserting/Deleted/Updated are the older names of
    /// Insert/Remove/Update and share their values.
    /// </summary>
    public enum ColumnViewChangeType
    {
        Insert,
        Remove,
        Update,
        Reset,
        Inserting = Insert,
        Deleted = Remove,
        Updated = Update,
    }

    public delegate void ColumnViewChangedEventHandler(object sender, ColumnViewChangedEventArgs e);

    public class ColumnViewChangedEventArgs : EventArgs
    {
        public ColumnViewChangedEventArgs(ColumnViewChangeType change, int index)
        {
            Change = change;
            Index = index;
        }

        public ColumnViewChangeType Change { get; }

        /// <summary>The column view's index; -1 for Reset.</summary>
        public int Index { get; }
    }
}
