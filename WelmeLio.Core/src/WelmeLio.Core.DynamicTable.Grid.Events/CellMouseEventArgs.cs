using System;
using WelmeLio.Core.DynamicTable.Grid.EditorGrid;

namespace WelmeLio.Core.DynamicTable.Grid.Events
{
    public delegate void CellMouseEventHandler(EditorGridView sender, CellMouseEventArgs e);

    /// <summary>A mouse action on a data cell.</summary>
    public class CellMouseEventArgs : EventArgs
    {
        /// <summary>
        /// Row and column are view indexes as passed; nothing checks them against the view's size.
        /// </summary>
        public CellMouseEventArgs(int row, int column)
        {
            Row = row;
            Column = column;
        }

        public int Row { get; }

        public int Column { get; }
    }
}
