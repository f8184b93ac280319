/*
 * Fills each row with the character length of another column's formatted value. Initialise looks
 * up the column by its stored ID in the view, and ProcessRow reads each row's value through that
 * column. Finalise drops the column reference, so SourceColumnName returns null until Initialise
 * runs again.
 */
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;

namespace WelmeLio.Editor.WinGUI.Forms.FillProcess.Actors
{
    public class RowProcessor_TextLength : IRowProcessor
    {
        //--------------------------------------------------------------------
        private readonly uint _columnID;
        public string SourceColumnName => _columnSource?.Name;

        //--------------------------------------------------------------------
        private Column _columnSource;

        //--------------------------------------------------------------------
        public RowProcessor_TextLength(uint columnID)
        {
            _columnID = columnID;
        }

        public void Initialise(View viewOperate, int intStartRow, int intEndRow)
        {
            _columnSource = viewOperate.Columns.FindID(_columnID);
        }

        public object ProcessRow(View viewOperate, Row rowSource)
        {
            var SourceValue = viewOperate.GetFormatedValue(rowSource, _columnSource);

            // Null or empty text yields 0, and otherwise the length is returned, so "abc" gives 3.
            // The cast to object gives both branches one type, and the result comes back as a
            // boxed int.
            return string.IsNullOrEmpty(SourceValue) ? (object)0 : SourceValue.Length;
        }

        public void Finalise(View viewOperate)
        {
            _columnSource = null;
        }
    }
}
