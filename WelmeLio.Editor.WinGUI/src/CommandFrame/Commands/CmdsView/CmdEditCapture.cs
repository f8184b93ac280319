/*
 * Turns a cell edit into one undoable step. Constructing the command on a grid whose data source
 * is a View starts change capture on that view's source, so the command must be created before the
 * edit happens. Execute is called afterwards, ends the capture and keeps it. Undo and Redo each
 * reverse the capture they hold and pass the reversal to the other, so the two alternate.
 */
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Capture;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
	public class CmdEditCapture : ICommandUndo
	{
		private readonly ICellSelectionContainer _vwTarget;
		private readonly View _viewUpdate;

		private EditCapture _ecUndo, _ecRedo;

		private CmdEditCapture() : base()
		{
			// empty
		}

		public CmdEditCapture(ICellSelectionContainer vwTarget) : base()
		{
			this._vwTarget = vwTarget;
			this._viewUpdate = this._vwTarget.DataSource as View;

			if (this._viewUpdate != null)
			{
				_viewUpdate.Source.BeginCapture();

				_ecUndo = null;
				_ecUndo = null;
			}
		}
		public bool Execute(ITarget target, object[] aobjParams)
		{
			_ecUndo = _viewUpdate.Source.EndCapture();
			// Destroy sort here.
			if (_ecUndo.ChangeCount > 0)
			{
				// Any captured change clears the row sort, with HoldSort set only around that one
				// assignment; the command reports success only when at least one change was
				// captured.
				_viewUpdate.Rows.HoldSort = true;
				_viewUpdate.Rows.Sort = WelmeLio.Core.DynamicTable.ReportSource.RowManipulation.RowSort.Empty;
				_viewUpdate.Rows.HoldSort = false;
			}
			return _ecUndo.ChangeCount > 0;
		}
		public void Undo()
		{
			if (_ecUndo != null)
			{
				_ecRedo = _ecUndo.ReverseChanges();
				_ecUndo = null;
			}
		}
		public void Redo()
		{
			if (_ecRedo != null)
			{
				_ecUndo = _ecRedo.ReverseChanges();
				_ecRedo = null;
			}
		}

		public static CommandState GetCommandState(ITarget target)
		{
			ICellSelectionContainer vwTarget = target.Control as ICellSelectionContainer;

			if (vwTarget != null && vwTarget.DataSource as View != null) return CommandState.Enabled;
			return CommandState.Disabled;
		}
	}
}
