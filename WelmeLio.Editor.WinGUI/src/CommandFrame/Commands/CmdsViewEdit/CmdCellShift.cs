/*
 * Shifts the cells of a block selection in the direction held by Shift, either rotating them or
 * not, and records the edit for undo and redo. Execute wraps the shift in a begin/end capture on
 * the view's source and keeps the captured changes as the undo record. Undo and Redo each reverse
 * the record they hold, store the result as the opposite record and clear their own, so they only
 * act when called in alternation.
 */
#region Using Directives


using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

using WelmeLio.Editor.WinGUI.ViewControl;

#endregion Using Directives

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewEdit
{
	public class CmdCellShift : ICommandUndo
	{
		#region Attributes (4) 

		private EditCapture _ecRedo = null;
		private EditCapture _ecUndo = null;
		/// <summary>
		/// Defaults to Down; derived commands set it in their constructors.
		/// </summary>
		private CmdConstants.Direction _dirShift = CmdConstants.Direction.Down;
		private bool _bRotate = true;

		#endregion Attributes 

		#region Constructors (1) 

		protected CmdCellShift()
		{
		}

		#endregion Constructors 

		#region Properties (2) 

		protected internal bool Rotate
		{
			get { return _bRotate; }
			set { _bRotate = value; }
		}

		protected CmdConstants.Direction Shift
		{
			get { return _dirShift; }
			set { _dirShift = value; }
		}

		#endregion Properties 



		#region ICommand Members (1) 

		public bool Execute(ITarget target, object[] aobjParams)
		{
			Control_ViewDocument document = (Control_ViewDocument) target.Control;
            // Without a block selection nothing is captured and any earlier undo record is kept,
            // yet the command still reports success.
            if (document.Selection.IsBlock())
            {
                // The capture has to begin before the shift so that EndCapture returns exactly the
                // changes the shift made.
                document.DataView.Source.BeginCapture();

                switch (_dirShift)
				{
					case CmdConstants.Direction.Down :
						document.DataView.RangeShiftDown(document.Selection.Bounds, _bRotate);
						break;
					case CmdConstants.Direction.Up :
						document.DataView.RangeShiftUp(document.Selection.Bounds, _bRotate);
						break;
					case CmdConstants.Direction.Right :
						document.DataView.RangeShiftRight(document.Selection.Bounds, _bRotate);
						break;
					case CmdConstants.Direction.Left :
						document.DataView.RangeShiftLeft(document.Selection.Bounds, _bRotate);
						break;
				}
				_ecUndo = document.DataView.Source.EndCapture();
            }
			return true;
        }



        #endregion ICommand Members 



        #region ICommandUndo Members (2) 

        public void Undo()
        {
			if (_ecUndo != null)
			{
				// Reversing the changes yields a record of that reversal, which becomes the redo
				// record.
				_ecRedo = _ecUndo.ReverseChanges();
				// Clearing the record makes a second Undo in a row do nothing.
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

        #endregion ICommandUndo Members 

    }
}
