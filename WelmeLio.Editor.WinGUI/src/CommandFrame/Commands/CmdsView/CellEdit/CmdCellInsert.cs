/*
 * Inserts blank cells at the selection of a View by shifting existing cells away from it,
 * recording the changes for undo and redo. For Down and Up it first adds as many rows as the
 * selection is tall, so the shifted cells have room. Right and Left add no columns and shift
 * within the existing ones. The direction is the first command parameter and defaults to Down.
 */
using System;

using WelmeLio.Core.Architecture.Threading.Background;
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
	public class CmdCellInsert : ICommandUndo
	{
		private EditCapture _ecUndo = null;
		private EditCapture _ecRedo = null;

		protected CmdCellInsert()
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

				switch (dir)
				{
					// New rows go at the end, then the range runs from the selection top to the
					// new last row, so shifting down by the selection height moves the selected
					// and lower cells into the added space.
					case Direction.Down:
						iCellCount = crRange.Height;
						dv.Rows.InsertNew(dv.Rows.Count, iCellCount);
						crRange = crRange.UpdateBottom(csc.DataSource.Rows.Count - 1);
						break;
					// Adding rows at the top pushes every existing row down, so the range and the
					// selection are moved down by the same count before the range is stretched to
					// row 0. With rows 4 to 5 selected, two rows are added, rows 6 to 7 are
					// selected, and rows 0 to 7 are shifted up by 2.
					case Direction.Up:
						iCellCount = crRange.Height;
						dv.Rows.InsertNew(0, iCellCount);
						crRange = crRange.MoveVirtical(iCellCount); csc.SelectCells(crRange); crRange = crRange.UpdateTop(0);
						break;
					// Only stretches the range to the last or first column; no columns are added
					// for these directions.
					case Direction.Right: iCellCount = crRange.Width; crRange = crRange.UpdateRight(csc.DataSource.Columns.Count - 1); break;
					case Direction.Left: iCellCount = crRange.Width; crRange = crRange.UpdateLeft(0); break;
				}

				switch (dir)
				{
					// csc.DataSource is the same object as dv, so these shifts fall inside the
					// capture begun on dv.Source.
					case Direction.Down: csc.DataSource.RangeShiftDown(crRange, false, iCellCount); break;
					case Direction.Up: csc.DataSource.RangeShiftUp(crRange, false, iCellCount); break;
					case Direction.Right: csc.DataSource.RangeShiftRight(crRange, false, iCellCount); break;
					case Direction.Left: csc.DataSource.RangeShiftLeft(crRange, false, iCellCount); break;
				}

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
			// Unlike the delete and clear commands, a read-only selection does not disable insert.
			if (target.Control is ICellSelectionContainer csc && csc.DataSource is View && !csc.Selection.IsEmpty() && !csc.Selection.IsColumns() && !csc.Selection.IsRows())
				return CommandState.Enabled;

			return CommandState.Disabled;
		}
	}
}
