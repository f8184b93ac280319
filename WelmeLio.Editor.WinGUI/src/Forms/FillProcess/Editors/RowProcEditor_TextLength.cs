using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Editor.WinGUI.Forms.FillProcess.Actors;

namespace WelmeLio.Editor.WinGUI.Forms.FillProcess.Editors
{
    /// <summary>
    /// Settings for filling each row with the length of a chosen column's value.
    /// </summary>
    public class RowProcEditor_TextLength : RowProcEditor_SourceColumn
    {
        //--------------------------------------------------------------------
        public override IRowProcessor CreateProcessor()
        {
            return new RowProcessor_TextLength(SourceColumn.ID);
        }
    }
}
