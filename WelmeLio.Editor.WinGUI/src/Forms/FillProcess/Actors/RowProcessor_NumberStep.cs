/*
 * Produces an arithmetic sequence of integers, one value per processed row, without reading the
 * row itself. Initialise must run before ProcessRow, because it chooses the first value and the
 * signed step. Each ProcessRow call then returns the current value and moves it on by that step.
 */
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;

namespace WelmeLio.Editor.WinGUI.Forms.FillProcess.Actors
{
    public class RowProcessor_NumberStep : IRowProcessor
    {
        //--------------------------------------------------------------------
        private readonly int _intStart;
        public int Start => _intStart;

        //--------------------------------------------------------------------
        private readonly int _intStep;
        public int Step => _intStep;

        //--------------------------------------------------------------------
        private readonly bool _bAscending;
        public bool Ascending => _bAscending;

        //--------------------------------------------------------------------
        private int _intCurrent;
        private int _intStepUse;
        public RowProcessor_NumberStep(int intStart, int intStep, bool bAscending)
        {
            _intStart = intStart;
            _intStep = intStep;
            _bAscending = bAscending;
        }

        public void Initialise(View viewOperate, int intStartRow, int intEndRow)
        {
            if (_bAscending)
            {
                _intCurrent = _intStart;
                _intStepUse = _intStep;
            }
            else
            {
                // Descending starts at the value the last row would get when ascending, so the
                // same numbers come out in reverse. For example, start 1, step 2 and rows 3 to 7
                // give 1 + 4 * 2 = 9 with a step of -2, producing 9, 7, 5, 3, 1.
                _intCurrent = _intStart + (intEndRow - intStartRow) * _intStep;
                _intStepUse = _intStep * -1;
            }
        }

        public object ProcessRow(View viewOperate, Row rowSource)
        {
            // The value is taken before it advances, so the first row gets exactly the value
            // Initialise set.
            var ReturnValue = _intCurrent;
            _intCurrent += _intStepUse;

            return ReturnValue;
        }

        public void Finalise(View viewOperate)
        {
        }
    }
}
