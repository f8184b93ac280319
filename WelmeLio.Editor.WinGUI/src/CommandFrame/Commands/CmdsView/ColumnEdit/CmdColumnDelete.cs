/*
 * Deletes columns from a ViewTable, either the selected ones or only the column last hit, and
 * records the changes for undo and redo. The first command parameter chooses between them.
 */
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Capture;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ControlsView;
using Shared;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.ColumnEdit
{
	public class CmdColumnDelete : ICommandUndo
	{
		private EditCapture _ecUndo = null;
		private EditCapture _ecRedo = null;

		internal CmdColumnDelete()
		{
		}
		public bool Execute(ITarget target, object[] aobjParams)
		{
			ICellSelectionContainer csc = (ICellSelectionContainer)target.Control;
			// Defaults to true, deleting the selection, when no first parameter is given.
			bool bDeleteSelect = aobjParams.GetParameterAt<bool>(0, true);

			if (csc.DataSource is ViewTable tv)
			{
				tv.Source.BeginCapture();

				// The selection is deleted when asked for, or when the last hit column lies inside
				// the selection bounds. For example, with columns 2 to 3 selected, column 6 last
				// hit and false passed, only column 6 is deleted.
				if (bDeleteSelect || csc.Selection.Bounds.ContainsColumn(csc.LastColumnIndexHit))
					tv.ColumnsDelete(csc.Selection);
				else
					tv.ColumnDelete(csc.LastColumnIndexHit);

				// Clears the selection after the delete; this runs before EndCapture, so it
				// happens inside the capture.
				csc.SelectAll(false);

				_ecUndo = tv.Source.EndCapture();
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
			if (target.Control is ICellSelectionContainer csc && csc.DataSource is ViewTable && !csc.Selection.IsReadOnly())
			{
				// An empty selection together with a last hit index of -1 leaves the command
				// disabled.
				if (!csc.Selection.IsEmpty() || csc.LastColumnIndexHit != -1)
					return CommandState.Enabled;
			}

			return CommandState.Disabled;
		}
	}
}
