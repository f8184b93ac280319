/*
 * Shared base for the duplicate-from commands: Execute runs the view's duplicate-from method
 * chosen by DupFrom on the selected bounds, between BeginCapture and EndCapture on the view's
 * source. The capture that EndCapture returns becomes the undo record; Undo and Redo each reverse
 * the stored capture and move the result into the other field, so they only act when called
 * alternately, starting with Undo.
 */
using WelmeLio.ApplicationCore.Forms;

using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Capture;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

using Shared;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CellCommands
{
	/// <summary>
	/// Duplicates Cells from an adjacent range into the selection
	/// </summary>
	public class CmdCellDupFrom : ICommandUndo
	{
		#region Fields
		/// <summary>
		/// Capture from the last Execute or Redo; null when there is nothing to undo.
		/// </summary>
		private EditCapture _ecUndo = null;
		private EditCapture _ecRedo = null;
		/// <summary>
		/// Defaults to Down; each derived command sets its own value in its constructor.
		/// </summary>
		private Direction _dirDupFrom = Direction.Down;
		#endregion
		
		#region Construction
		protected CmdCellDupFrom()
		{
		}
		#endregion

		#region Properties
		protected Direction DupFrom
		{
			get
			{
				return _dirDupFrom;
			}
			set
			{
				_dirDupFrom = value;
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
				// Only a single cell or a rectangular block is handled; any other shape returns
				// false before a capture starts.
				if(ctrlSelect.Selection.IsSingle() || ctrlSelect.Selection.IsBlock())
				{
					view.Source.BeginCapture();
					// Down copies from above and Up copies from below; a value outside the four
					// cases changes nothing between the two capture calls.
					switch(_dirDupFrom)
					{
						case Direction.Down:
						{
							view.RangeDuplicateFromAbove(ctrlSelect.Selection.Bounds);
						} break;
						case Direction.Up:
						{
							view.RangeDuplicateFromBelow(ctrlSelect.Selection.Bounds);
						} break;
						case Direction.Right:
						{
							view.RangeDuplicateFromRight(ctrlSelect.Selection.Bounds);
						} break;
						case Direction.Left:
						{
							view.RangeDuplicateFromLeft(ctrlSelect.Selection.Bounds);
						} break;
					}
					_ecUndo = view.Source.EndCapture();
					// Reports success only when the capture counted at least one change.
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
