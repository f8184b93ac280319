/*
 * Event data that holds one Row, supplied at construction and returned by Navigate.
 */
using WelmeLio.Core.DynamicTable.ReportSource;

namespace WelmeLio.Editor.WinGUI.Events
	{
	public class ShowEditableRowEventArgs
		{
		private readonly Row _ctChange;

		public ShowEditableRowEventArgs(Row ctChange)
			{
				_ctChange = ctChange;
			}

		public Row Navigate => _ctChange;
		}
	}
