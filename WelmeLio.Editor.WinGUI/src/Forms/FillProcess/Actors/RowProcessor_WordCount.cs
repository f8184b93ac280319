/*
 * Fills each row with the word count of another column's formatted value. The column is looked up
 * by ID in Initialise and cleared in Finalise, so ProcessRow is only meaningful between those two
 * calls.
 */
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Text.Extensions;

namespace WelmeLio.Editor.WinGUI.Forms.FillProcess.Actors
{
    public class RowProcessor_WordCount : IRowProcessor
    {
        //--------------------------------------------------------------------
        private readonly uint _columnID;
        public string SourceColumnName => _columnSource?.Name;

        //--------------------------------------------------------------------
        private Column _columnSource;

        //--------------------------------------------------------------------
        public RowProcessor_WordCount(uint columnID)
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

            // The formatted value goes straight to the WordCount text extension, with no null or
            // empty check made here.
            return SourceValue.WordCount();
        }

        public void Finalise(View viewOperate)
        {
            _columnSource = null;
        }
    }
}
