/*
 * Moves the contents of a selected block of a View one cell in a direction fixed by each subclass,
 * and records the changes for undo and redo. CmdCellShift holds the shared Execute, Undo and Redo.
 * Each subclass sets Shift in its constructor and supplies a GetCommandState that needs the block
 * to span at least two cells along that direction. The rotate flag is passed unchanged to the
 * View's range shift.
 */
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Capture;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ControlsView;
using Shared;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CellShift
{
	public abstract class CmdCellShift : ICommandUndo
	{
		private Direction _dirShift = Direction.Down;
		/// <summary>
		/// Passed as the rotate argument of every shift; true unless changed through Rotate, which
		/// derived classes and this assembly can set.
		/// </summary>
		private bool _bRotate = true;
		private EditCapture _ecUndo = null;
		private EditCapture _ecRedo = null;

		protected CmdCellShift()
		{
		}

		protected internal bool Rotate { get => _bRotate; set => _bRotate = value; }
		protected Direction Shift { get => _dirShift; set => _dirShift = value; }

		public bool Execute(ITarget target, object[] aobjParams)
		{
			ICellSelectionContainer csc = (ICellSelectionContainer)target.Control;

			// Needs a block selection; otherwise returns false before a capture is started.
			if (csc.DataSource is View dv && csc.Selection.IsBlock())
			{
				dv.Source.BeginCapture();

				// Every case shifts over the selection bounds by exactly one cell; the range never
				// grows beyond the selection.
				switch (_dirShift)
				{
					case Direction.Down: csc.DataSource.RangeShiftDown(csc.Selection.Bounds, _bRotate, 1); break;
					case Direction.Up: csc.DataSource.RangeShiftUp(csc.Selection.Bounds, _bRotate, 1); break;
					case Direction.Right: csc.DataSource.RangeShiftRight(csc.Selection.Bounds, _bRotate, 1); break;
					case Direction.Left: csc.DataSource.RangeShiftLeft(csc.Selection.Bounds, _bRotate, 1); break;
				}
				_ecUndo = dv.Source.EndCapture();

				// True only if the shift changed at least one cell.
				return _ecUndo.ChangeCount > 0;
			}

			return false;
		}

		public void Undo()
		{
			// Undo and Redo each work only after the other or Execute has filled their capture; a
			// repeated call does nothing.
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
	}

	public class CmdCellShiftDown : CmdCellShift
	{
		private CmdCellShiftDown()
		{
			Shift = Direction.Down;
		}

		public static CommandState GetCommandState(ITarget target)
		{
			if (target.Control is ICellSelectionContainer csc && csc.DataSource is View && csc.Selection.IsBlock() && !csc.Selection.IsReadOnly())
			{
				// Enabled only for blocks at least two rows tall, because the shift stays within
				// the selection bounds.
				if (csc.Selection.Bounds.Height > 1)
					return CommandState.Enabled;
			}

			return CommandState.Disabled;
		}
	}

	public class CmdCellShiftLeft : CmdCellShift
	{
		private CmdCellShiftLeft()
		{
			Shift = Direction.Left;
		}

		public static CommandState GetCommandState(ITarget target)
		{
			if (target.Control is ICellSelectionContainer csc && csc.DataSource is View && csc.Selection.IsBlock() && !csc.Selection.IsReadOnly())
			{
				// Left checks width and needs at least two columns.
				if (csc.Selection.Bounds.Width > 1)
					return CommandState.Enabled;
			}

			return CommandState.Disabled;
		}
	}

	public class CmdCellShiftRight : CmdCellShift
	{
		private CmdCellShiftRight()
		{
			Shift = Direction.Right;
		}

		public static CommandState GetCommandState(ITarget target)
		{
			if (target.Control is ICellSelectionContainer csc && csc.DataSource is View && csc.Selection.IsBlock() && !csc.Selection.IsReadOnly())
			{
				// Same width rule as Left.
				if (csc.Selection.Bounds.Width > 1)
					return CommandState.Enabled;
			}

			return CommandState.Disabled;
		}
	}

	public class CmdCellShiftUp : CmdCellShift
	{
		private CmdCellShiftUp()
		{
			Shift = Direction.Up;
		}

		public static CommandState GetCommandState(ITarget target)
		{
			if (target.Control is ICellSelectionContainer csc && csc.DataSource is View && csc.Selection.IsBlock() && !csc.Selection.IsReadOnly())
			{
				// Same height rule as Down.
				if (csc.Selection.Bounds.Height > 1)
					return CommandState.Enabled;
			}

			return CommandState.Disabled;
		}
	}
}
