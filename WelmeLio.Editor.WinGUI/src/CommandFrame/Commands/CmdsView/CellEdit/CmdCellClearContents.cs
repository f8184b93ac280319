/*
 * Blanks the selected cells of a View and records the changes so they can be undone and redone.
 * Undo turns the recorded capture into a redo capture and clears it; Redo does the reverse.
 */
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Capture;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ControlsView;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CellEdit
{
	public class CmdCellClearContents : ICommandUndo
	{
		private EditCapture _ecUndo = null;
		private EditCapture _ecRedo = null;

		protected CmdCellClearContents()
		{
		}

		public bool Execute(ITarget target, object[] aobjParams)
		{
			// Assumes the target control is a cell selection container; GetCommandState enables
			// the command only in that case.
			ICellSelectionContainer csc = (ICellSelectionContainer)target.Control;

			if (csc.DataSource is View dv)
			{
				if (!csc.Selection.IsEmpty())
				{
					dv.Source.BeginCapture();
					dv.RangeBlank(csc.Selection);
					_ecUndo = dv.Source.EndCapture();
				}

				// True only when blanking changed at least one cell.
				return _ecUndo.ChangeCount > 0;
			}

			return false;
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
			// Disabled when the selection is empty or read-only.
			if (target.Control is ICellSelectionContainer csc && csc.DataSource is View && !csc.Selection.IsEmpty() && !csc.Selection.IsReadOnly())
				return CommandState.Enabled;

			return CommandState.Disabled;
		}
	}
}
