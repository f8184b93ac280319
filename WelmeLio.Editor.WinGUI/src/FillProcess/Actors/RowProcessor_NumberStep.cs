/*
 * Fills rows with an arithmetic sequence of integers. Initialise sets the first value and the
 * signed step, and each ProcessRow call returns the current value and then advances it. The values
 * therefore only line up with rows when ProcessRow is called once per row, in order, after
 * Initialise.
 */
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;

namespace WelmeLio.Editor.WinGUI.FillProcess.Actors
{
	public class RowProcessor_NumberStep : IRowProcessor
	{
		#region --- Fields ---

		private readonly int _intStart;
		private readonly int _intStep;
		private readonly bool _bAscending;
		private int _intCurrent;
		private int _intStepUse;

		#endregion

		public RowProcessor_NumberStep(int intStart, int intStep, bool bAscending)
		{
			_intStart = intStart;
			_intStep = intStep;
			_bAscending = bAscending;
		}

		#region --- Properties ---

		public int Start
		{
			get
			{
				return _intStart;
			}
		}

		public int Step
		{
			get
			{
				return _intStep;
			}
		}

		public bool Ascending
		{
			get
			{
				return _bAscending;
			}
		}

		#endregion

		#region --- IRowProcessor implementation ---

		public void Initialise(View viewOperate, int intStartRow, int intEndRow)
		{
			if (_bAscending)
			{
				_intCurrent = _intStart;
				_intStepUse = _intStep;
			}
			else
			{
				// Descending starts at the value the last row would get, so the same numbers come
				// out reversed: with start 1, step 2 and rows 0 to 3 it begins at 1 + 3 * 2 = 7
				// and yields 7, 5, 3, 1.
				_intCurrent = _intStart + ((intEndRow - intStartRow) * _intStep);
				_intStepUse = _intStep * -1;
			}
		}

		public object ProcessRow(View viewOperate, Row rowSource)
		{
			object objResult = _intCurrent;
			_intCurrent += _intStepUse;
			return objResult;
		}

		public void Finalise(View viewOperate)
		{
		}

		#endregion
	}
}
