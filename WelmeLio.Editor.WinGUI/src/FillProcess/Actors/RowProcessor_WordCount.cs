/*
 * Fills each row with the number of words in another column's formatted value, as counted by
 * Format.WordCount. Initialise looks up the source column by its ID in the view, ProcessRow counts
 * its words for each row, and Finalise drops the column reference.
 */
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Text.Extensions;

namespace WelmeLio.Editor.WinGUI.FillProcess.Actors
{
	public class RowProcessor_WordCount : IRowProcessor
	{
		#region --- Fields ---

		private readonly uint _columnID;
		private Column _columnSource;

		#endregion

		public RowProcessor_WordCount(uint columnID)
		{
			_columnID = columnID;
		}

		#region --- Properties ---

		public string SourceColumnName
		{
			get
			{
				// Null before Initialise, after Finalise, or when no column in the view has the
				// ID.
				return _columnSource?.Name;
			}
		}

		#endregion

		#region --- IRowProcessor implementation ---

		public void Initialise(View viewOperate, int intStartRow, int intEndRow)
		{
			_columnSource = viewOperate.Columns.FindID(_columnID);
		}

		public object ProcessRow(View viewOperate, Row rowSource)
		{
			string strCellValue = viewOperate.GetFormatedValue(rowSource, _columnSource);
			int intResult = Format.WordCount(strCellValue);
			return intResult;
		}

		public void Finalise(View viewOperate)
		{
			_columnSource = null;
		}

		#endregion
	}
}
