/*
 * Shared base for the duplicate-to commands: Execute runs the view's duplicate-to method chosen by
 * DupTo on the selected bounds, then shifts the selection by its own height or width, all within
 * one capture on the view's source. The capture becomes the undo record, which Undo and Redo
 * reverse and swap between the two fields.
 */
using WelmeLio.ApplicationCore.Forms;

using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.ReportSource.Capture;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using Shared;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CellCommands
{
	/// <summary>
	/// Duplicates Cells to an insert position
	/// </summary>
	public class CmdCellDupTo : ICommandUndo
	{
		#region Fields
		private EditCapture _ecUndo = null;
		private EditCapture _ecRedo = null;
		/// <summary>
		/// Defaults to Down; each derived command sets its own value in its constructor.
		/// </summary>
		private Direction _dirDupTo = Direction.Down;
		#endregion
		
		#region Construction
		protected CmdCellDupTo()
		{
		}
		#endregion

		#region Properties
		protected Direction DupTo
		{
			get
			{
				return _dirDupTo;
			}
			set
			{
				_dirDupTo = value;
			}
		}
		#endregion
		
		#region ICommand
		public bool Execute(ITarget target, object[] aobjParams)
		{
			ICellSelectionContainer ctrlSelect = (ICellSelectionContainer)target.Control;
			View view = ctrlSelect.DataSource as View;
			if(view != null)
			{
				if(ctrlSelect.Selection.IsSingle() || ctrlSelect.Selection.IsBlock())
				{
					// Stays Empty if DupTo matches no case, and SelectCells then receives Empty.
					CellRect rcNewSelect = CellRect.Empty;
					view.Source.BeginCapture();
					// Down duplicates toward above and shifts the selection up; Up does the
					// reverse.
					switch(_dirDupTo)
					{
						case Direction.Down:
						{
							view.RangeDuplicateToAbove(ctrlSelect.Selection.Bounds);
							// Offsets by minus the height, e.g. a block three rows high moves by
							// -3 rows.
							rcNewSelect = ctrlSelect.Selection.Bounds.MoveVirtical(ctrlSelect.Selection.Bounds.Height * -1);
						} break;
						case Direction.Up:
						{
							view.RangeDuplicateToBelow(ctrlSelect.Selection.Bounds);
							rcNewSelect = ctrlSelect.Selection.Bounds.MoveVirtical(ctrlSelect.Selection.Bounds.Height);
						} break;
						case Direction.Right:
						{
							view.RangeDuplicateToRight(ctrlSelect.Selection.Bounds);
							// Offsets by plus the width, e.g. a two-column block moves two columns
							// right; Left uses minus the width.
							rcNewSelect = ctrlSelect.Selection.Bounds.MoveHorizontal(ctrlSelect.Selection.Bounds.Width);
						} break;
						case Direction.Left:
						{
							view.RangeDuplicateToLeft(ctrlSelect.Selection.Bounds);
							rcNewSelect = ctrlSelect.Selection.Bounds.MoveHorizontal(ctrlSelect.Selection.Bounds.Width * -1);
						} break;
					}
					// The new selection is set before EndCapture, inside the capture window.
					ctrlSelect.SelectCells(rcNewSelect);
					_ecUndo = view.Source.EndCapture();
					// True only when the capture counted a change.
					return (_ecUndo.ChangeCount > 0);
				}
			}
			return false;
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
	}
}
