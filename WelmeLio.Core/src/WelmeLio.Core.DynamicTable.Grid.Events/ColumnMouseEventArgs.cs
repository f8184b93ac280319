using System;
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.Grid.EditorGrid;

namespace WelmeLio.Core.DynamicTable.Grid.Events
{
    public delegate void ColumnMouseEventHandler(EditorGridView sender, ColumnMouseEventArgs e);

    /// <summary>A mouse action on a column header.</summary>
    public class ColumnMouseEventArgs : EventArgs
    {
        public ColumnMouseEventArgs(int column, Keys modifierKeys)
        {
            Column = column;
            ModifierKeys = modifierKeys;
        }

        /// <summary>Index of the column in the view's Columns.</summary>
        public int Column { get; }

        /// <summary>The modifier keys held during the action.</summary>
        public Keys ModifierKeys { get; }
    }
}
