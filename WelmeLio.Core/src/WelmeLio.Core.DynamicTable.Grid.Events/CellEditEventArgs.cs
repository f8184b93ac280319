using System;
using WelmeLio.Core.DynamicTable.Grid.EditorGrid;
using WelmeLio.Core.DynamicTable.Grid.Editors;

namespace WelmeLio.Core.DynamicTable.Grid.Events
{
    public delegate void CellEditEventHandler(EditorGridView sender, CellEditEventArgs e);

    /// <summary>
    /// An in-place edit of one cell. On commit, a handler that stores the value itself sets ValueHandled
    /// so the grid does not write it again.
    /// </summary>
    public class CellEditEventArgs : EventArgs
    {
        public CellEditEventArgs(ICellEditor editor, int row, int column)
        {
            Editor = editor;
            Row = row;
            Column = column;
        }

        public ICellEditor Editor { get; }

        public int Row { get; }

        public int Column { get; }

        public bool ValueHandled { get; set; }
    }
}
