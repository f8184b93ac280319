/*
 * Fills a selected block of a View in a direction fixed by each subclass, recording the changes
 * for undo and redo. CmdCellFill holds the shared Execute, Undo and Redo. The four subclasses only
 * set the direction in their constructors and supply a GetCommandState that needs at least two
 * rows or two columns along the fill direction.
 */
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Capture;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ControlsView;
using Shared;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CellFill
{
	public class CmdCellFill : ICommandUndo
	{
		/// <summary>
		/// Fill direction; Down unless a subclass constructor sets it.
		/// </summary>
		private Direction _dirFill = Direction.Down;
		private EditCapture _ecUndo = null;
		private EditCapture _ecRedo = null;

		protected CmdCellFill()
		{
		}

		protected Direction Fill { get => _dirFill; set => _dirFill = value; }

		public bool Execute(ITarget target, object[] aobjParams)
		{
			ICellSelectionContainer csc = (ICellSelectionContainer)target.Control;

			// Only a block selection is filled; any other selection returns false before a capture
			// is started.
			if (csc.DataSource is View dv && csc.Selection.IsBlock())
			{
				dv.Source.BeginCapture();

				// Each direction maps to its own range fill on the View over the selection bounds.
				switch (_dirFill)
				{
					case Direction.Down: dv.RangeFillDown(csc.Selection.Bounds); break;
					case Direction.Up: dv.RangeFillUp(csc.Selection.Bounds); break;
					case Direction.Right: dv.RangeFillRight(csc.Selection.Bounds); break;
					case Direction.Left: dv.RangeFillLeft(csc.Selection.Bounds); break;
				}
				_ecUndo = dv.Source.EndCapture();

				// True only if the fill changed at least one cell.
				return _ecUndo.ChangeCount > 0;
			}

			return false;
		}

		public void Undo()
		{
			// Does nothing until Execute has recorded changes, or if the last action was already
			// an Undo.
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

	public class CmdCellFillDown : CmdCellFill
	{
		private CmdCellFillDown()
		{
			Fill = Direction.Down;
		}

		public static CommandState GetCommandState(ITarget target)
		{
			if (target.Control is ICellSelectionContainer csc && csc.DataSource is View && csc.Selection.IsBlock() && !csc.Selection.IsReadOnly())
			{
				// A block one row tall leaves Down disabled; it needs a height of at least 2.
				if (csc.Selection.Bounds.Height > 1)
					return CommandState.Enabled;
			}

			return CommandState.Disabled;
		}
	}

	public class CmdCellFillLeft : CmdCellFill
	{
		private CmdCellFillLeft()
		{
			Fill = Direction.Left;
		}

		public static CommandState GetCommandState(ITarget target)
		{
			if (target.Control is ICellSelectionContainer csc && csc.DataSource is View && csc.Selection.IsBlock() && !csc.Selection.IsReadOnly())
			{
				// Left checks the width instead of the height and needs at least two columns.
				if (csc.Selection.Bounds.Width > 1)
					return CommandState.Enabled;
			}

			return CommandState.Disabled;
		}
	}

	public class CmdCellFillRight : CmdCellFill
	{
		private CmdCellFillRight()
		{
			Fill = Direction.Right;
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

	public class CmdCellFillUp : CmdCellFill
	{
		private CmdCellFillUp()
		{
			Fill = Direction.Up;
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
