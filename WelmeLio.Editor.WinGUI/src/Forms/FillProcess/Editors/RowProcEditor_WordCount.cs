using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Editor.WinGUI.Forms.FillProcess.Actors;

namespace WelmeLio.Editor.WinGUI.Forms.FillProcess.Editors
{
    /// <summary>
    /// Settings for filling each row with the number of words in a chosen column's value.
    /// </summary>
    public class RowProcEditor_WordCount : RowProcEditor_SourceColumn
    {
        //--------------------------------------------------------------------
        public override IRowProcessor CreateProcessor()
        {
            return new RowProcessor_WordCount(SourceColumn.ID);
        }
    }
}
