using System;
using WelmeLio.Core.DynamicTable.ReportSource;

namespace WelmeLio.Core.DynamicTable.Grid.Editors
{
    /// <summary>
    /// Chooses the editor control for a column's values.
    /// </summary>
    public static class CellEditor
    {
        public static Type GetEditorType(Column column)
        {
            return GetEditorType(column, null);
        }

        /// <summary>
        /// The editor for the column, or for one value in it. Every storage type is edited as text:
        /// callers format the value with Column.FormatValueForEdit and convert the text back with
        /// Column.TryConvertType, so the text editor serves all columns and values.
        /// </summary>
        public static Type GetEditorType(Column column, object value)
        {
            return typeof(EditorText);
        }
    }
}
