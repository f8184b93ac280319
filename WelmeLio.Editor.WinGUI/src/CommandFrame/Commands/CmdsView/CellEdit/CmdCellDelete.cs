/*
 * Deletes the selected cells from a View by shifting neighbouring cells into the gap, recording
 * the changes for undo and redo. The shift direction comes from the first command parameter.
 */
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Capture;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ControlsView;
using Shared;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CellEdit
{
	public class CmdCellDelete : ICommandUndo
	{
		private EditCapture _ecUndo = null;
		private EditCapture _ecRedo = null;

		protected CmdCellDelete()
		{
		}

		public bool Execute(ITarget target, object[] aobjParams)
		{
			ICellSelectionContainer csc = (ICellSelectionContainer)target.Control;
			// Uses Direction.Down unless a direction is passed as the first parameter.
			Direction dir = aobjParams.GetParameterAt(0, Direction.Down);

			if (csc.DataSource is View dv && !csc.Selection.IsEmpty())
			{
				CellRect crRange = new CellRect(csc.Selection.Bounds);
				int iCellCount = 0;
				dv.Source.BeginCapture();

				// Stretches the selection bounds to the grid edge on the side the incoming cells
				// come from, and keeps the selection's height or width as the shift distance. For
				// example, rows 5 to 7 with Up give a count of 3 and a range from row 5 to the
				// last row, so the cells below move up three rows over the deleted ones.
				switch (dir)
				{
					case Direction.Up: iCellCount = crRange.Height; crRange = crRange.UpdateBottom(dv.Rows.Count - 1); break;
					case Direction.Down: iCellCount = crRange.Height; crRange = crRange.UpdateTop(0); break;
					case Direction.Left: iCellCount = crRange.Width; crRange = crRange.UpdateRight(dv.Columns.Count - 1); break;
					case Direction.Right: iCellCount = crRange.Width; crRange = crRange.UpdateLeft(0); break;
				}

				// The second argument is the flag CmdCellShift passes as Rotate; here it is always
				// false.
				switch (dir)
				{
					case Direction.Down: dv.RangeShiftDown(crRange, false, iCellCount); break;
					case Direction.Up: dv.RangeShiftUp(crRange, false, iCellCount); break;
					case Direction.Right: dv.RangeShiftRight(crRange, false, iCellCount); break;
					case Direction.Left: dv.RangeShiftLeft(crRange, false, iCellCount); break;
				}

				// Row and column counts are not changed here; only cell contents move within the
				// range.
				_ecUndo = dv.Source.EndCapture();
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
			// Disabled for whole-row or whole-column selections, and for empty or read-only ones.
			if (target.Control is ICellSelectionContainer csc && csc.DataSource is View && !csc.Selection.IsEmpty() && !csc.Selection.IsColumns() && !csc.Selection.IsRows() && !csc.Selection.IsReadOnly())
				return CommandState.Enabled;

			return CommandState.Disabled;
		}
	}

}
