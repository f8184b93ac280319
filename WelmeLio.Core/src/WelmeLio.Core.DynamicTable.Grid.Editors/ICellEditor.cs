using System;
using System.Drawing;
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.ReportSource;

namespace WelmeLio.Core.DynamicTable.Grid.Editors
{
    /// <summary>
    /// A control that edits one cell value, either over a grid cell or placed in a panel or form.
    /// </summary>
    public interface ICellEditor : IDisposable
    {
        /// <summary>The value being edited, in the editor's own form (text for the text editor).</summary>
        object CellValue { get; set; }

        bool Enabled { get; set; }

        /// <summary>True when the editor sits in a form or panel rather than over a grid cell.</summary>
        bool FormMode { set; }

        void Initialise(Control owner, Font font, Column column);

        /// <summary>Focuses the editor, selecting all of the value or putting the caret at its end.</summary>
        void PrepareForEdit(bool selectAll);

        event EventHandler ValueChanged;
    }
}
