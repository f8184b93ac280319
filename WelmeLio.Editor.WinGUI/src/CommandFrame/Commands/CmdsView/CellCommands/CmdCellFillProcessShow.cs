/*
 * Shows the fill process dialog for the current report view. When the dialog is accepted, the
 * processor it creates fills one column as a background task inside one capture on the view's
 * source, and that capture is kept for undo. The rows are either the selected span or the whole
 * view.
 */
using System.Linq;
using System.Windows.Forms;

using WelmeLio.ApplicationCore.Forms;

using WelmeLio.Core.Architecture.Threading.Background;
using WelmeLio.Core.DynamicTable.ReportSource.Capture;
using static WelmeLio.Core.DynamicTable.Extensions.AsynchronousOperations;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Editor.WinGUI.Forms.FillProcess;

using View = WelmeLio.Core.DynamicTable.ReportSource.Views.View;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CellCommands
{
	/// <summary>
	/// Access to Data Processors for filling data
	/// </summary>
	public class CmdCellFillProcessShow : ICommandUndo
	{
		#region Fields
		/// <summary>
		/// Main form from the last Execute, used as dialog owner, for background tasks and for
		/// reactivation.
		/// </summary>
		private Form_Main _frmMain;
		private EditCapture _ecUndo = null;
		private EditCapture _ecRedo = null;
		#endregion

		#region Construction
		private CmdCellFillProcessShow()
		{
		}
		#endregion

		#region ICommand
		public bool Execute(ITarget target, object[] aobjParams)
		{
			bool bResult = false;
			_frmMain = (Form_Main)target.Control.FindForm();

			using(Form_FillProcess frm = new Form_FillProcess())
			{
				// Works on the current host's report view, not necessarily on the target control.
				Control_View ctrlView = _frmMain.GetCurrentHost().ReportView;

				frm.Icon = _frmMain.Icon;
				frm.ViewCurrent = ctrlView.DataView;
				// Preselects the first selected column, or the default value when the selection
				// yields none.
				frm.FillColumn = ctrlView.Selection.CellColumns().FirstOrDefault();
				// Suggested only when the selection spans more than one row and is not whole
				// columns, e.g. a one-row selection defaults to all rows.
				frm.SelectedRows = !ctrlView.Selection.IsColumns() && (ctrlView.Selection.Bounds.Height > 1);
			
				if(frm.ShowDialog(_frmMain) == DialogResult.OK)
				{
					Cursor.Current = Cursors.WaitCursor;

					// Begun before the task starts so that its edits are recorded.
					ctrlView.DataView.Source.BeginCapture();

					FillProcessParams oParams = new FillProcessParams();

					oParams.View = ctrlView.DataView;
					oParams.StartRow = (frm.SelectedRows) ? ctrlView.Selection.Bounds.TopRow : 0;
					// The whole-view range is 0 to Rows.Count - 1, e.g. 100 rows give 0 to 99; an
					// empty view gives 0 to -1.
					oParams.EndRow = (frm.SelectedRows) ? ctrlView.Selection.Bounds.BottomRow : ctrlView.DataView.Rows.Count - 1;
					oParams.Processor = frm.CreateProcessor();
					oParams.FillColumn = frm.FillColumn;

					IMonitored itemTask = _frmMain.BackgroundTasks.StartCallback<FillProcessParams>(FillProcess, oParams); 

					_frmMain.BackgroundTasks.ProgressBackgroundTask("Fill Process", itemTask, 250, true);
			
					// EndCapture follows ProgressBackgroundTask directly, so the processor's edits
					// land in this capture only if that call returns after the task ends.
					_ecUndo = ctrlView.DataView.Source.EndCapture();
					bResult = (_ecUndo.ChangeCount > 0);
					Cursor.Current = Cursors.Default;
				}
			}

			// Runs whether or not the dialog was accepted.
			_frmMain.Activate();
			return bResult;
		}
		public void Undo()
		{
			if(_ecUndo != null)
			{
				_ecRedo = _ecUndo.ReverseChanges();
				_ecUndo = null;
			}
		}
		public void Redo()
		{
			if(_ecRedo != null)
			{
				_ecUndo = _ecRedo.ReverseChanges();
				_ecRedo = null;
			}
		}
		#endregion

		#region CmdState
		public static CommandState GetCommandState(ITarget target)
		{
 			// Enabled for any cell-selection control over a View, whatever the selection shape.
 			return ((target.Control is ICellSelectionContainer) && (((ICellSelectionContainer)target.Control).DataSource is View)) ? CommandState.Enabled : CommandState.Disabled;
		}
		#endregion
	}
}
