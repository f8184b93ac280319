/*
 * Two undoable commands that record changes to a view's data source in an edit capture, so those
 * changes can be reversed and re-applied. CmdColumnAdd chooses an insertion index from its
 * placement and selection parameters, inserts a column inside a capture, and selects and scrolls
 * to the new column. CmdEditCapture starts a capture when it is constructed and ends it in
 * Execute, so the edits made in between become one undo step. Undo and Redo each reverse the
 * stored capture and keep the result for the opposite step.
 */
using System.Windows.Forms;
using System.Data;
using WelmeLio.Editor.WinGUI.ViewControl;

using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.CommandStructure.Extension;

using WelmeLio.Core;
using WelmeLio.Core.Text;
using WelmeLio.Core.IO;
using WelmeLio.Core.Forms;
using WelmeLio.ApplicationCore.Common;

using WelmeLio.Core.DynamicTable;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.RowManipulation;

using MyMenuItem = WelmeLio.Core.Forms.Menu.BindingCommandToolStripMenuItem;

using CmdConstants = WelmeLio.Editor.WinGUI.CommandFrame.Constants;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewEdit
	{
	#region class CmdColumnAdd
	public class CmdColumnAdd : ICommandUndo
		{
		#region ctor, constructors
		protected CmdColumnAdd()
			{
			}
		#endregion
		#region fields
		private Form_Main _frmMain;
		private EditCapture _ecUndo;
		private EditCapture _ecRedo;
		#endregion
		#region interface ICommand
		public bool Execute( ITarget target, params object[] aobjParams )
			{
			Control_ViewDocument view = (Control_ViewDocument)target.Control;
			// Parameter 0 defaults to BeforeSelection and parameter 1 to true, which measures from
			// the selection bounds rather than the last column hit.
			CmdConstants.Placement cfnPlacement = aobjParams.GetParameterAt<CmdConstants.Placement>( 0, CmdConstants.Placement.BeforeSelection );
			bool fAcrossSelection = aobjParams.GetParameterAt<bool>( 1, true );
			int icolAt = -1;
			_frmMain = (Form_Main)view.FindForm();
			Column colNew;

			// Any other placement leaves icolAt at -1, which the range check below turns into
			// appending.
			switch( cfnPlacement )
				{
				case CmdConstants.Placement.BeforeSelection:
					if( fAcrossSelection )
						{
						CellRect rcNew = view.Selection.Bounds;
						icolAt = rcNew.LeftColumn;
						}
					else
						icolAt = view.LastColumnIndexHit;
					break;
				case CmdConstants.Placement.AfterSelection:
					if( fAcrossSelection )
						icolAt = view.Selection.Bounds.RightColumn + 1;
					else
						icolAt = view.LastColumnIndexHit + 1;
					break;
				}
			// An index that is out of range appends the column; with 5 columns, an AfterSelection
			// index of 5 becomes Count, also 5.
			if( !view.DataView.Columns.IsIndexInRange( icolAt ) )
				icolAt = view.DataView.Columns.Count;
			view.DataView.Source.BeginCapture();
			_frmMain.BeginLargeUpdate();
			colNew = view.DataView.ColumnAdd( icolAt );
			view.SelectColumn( colNew );
			view.GotoColumn( colNew );
			_frmMain.EndLargeUpdate();
			// The capture ends after the large update closes, and its result is what Undo
			// reverses.
			_ecUndo = view.DataView.Source.EndCapture();
			return true;
			}
		#endregion
		#region interface ICommandUndo
		public void Undo()
			{
			if( _ecUndo != null )
				{
				_frmMain.BeginLargeUpdate();
				// The reversal returns its own capture, which becomes the redo step; clearing
				// _ecUndo makes a second Undo do nothing until Redo runs.
				_ecRedo = _ecUndo.ReverseChanges();
				_ecUndo = null;
				_frmMain.EndLargeUpdate();
				}
			}
		public void Redo()
			{
			if( _ecRedo != null )
				{
				_frmMain.BeginLargeUpdate();
				_ecUndo = _ecRedo.ReverseChanges();
				_ecRedo = null;
				_frmMain.EndLargeUpdate();
				}
			}
		#endregion
		}
	#endregion

	#region class CmdEditCapture
	public class CmdEditCapture : ICommandUndo
		{
		#region ctor, constructors
		private CmdEditCapture()
			{
			}
		/// <summary>
		/// Because the capture starts here, the command must be created before the edits and
		/// executed after them.
		/// </summary>
		public CmdEditCapture( Control_View vwTarget )
			{
			// start the edit capture!
			_vwTarget = vwTarget;
			_vwTarget.DataView.Source.BeginCapture();
			_ecUndo = null;
			_ecUndo = null;
			}
		#endregion
		#region fields
		private Control_View _vwTarget;
		private EditCapture _ecUndo;
		private EditCapture _ecRedo;
		#endregion
		#region interface ICommand
		public bool Execute( ITarget target, params object[] aobjParams )
			{
			_ecUndo = _vwTarget.DataView.Source.EndCapture();
			// The row sort is cleared only when something changed, and Execute returns false when
			// nothing did.
			if( _ecUndo.ChangeCount > 0 )
				{
				_vwTarget.DataView.Rows.Sort = RowSort.Empty;
				}
			return _ecUndo.ChangeCount > 0 ;
			}
		#endregion
		#region interface ICommandUndo
		public void Undo()
			{
			if( _ecUndo != null )
				{
				_ecRedo = _ecUndo.ReverseChanges();
				_ecUndo = null;
				}
			}
		public void Redo()
			{
			if( _ecRedo != null )
				{
				_ecUndo = _ecRedo.ReverseChanges();
				_ecRedo = null;
				}
			}
		#endregion
		#region methods CED_GetCommandState
		/// <summary>
		/// Reports Disabled for every target.
		/// </summary>
		public static WelmeLio.Core.Forms.CommandStructure.CommandState GetCommandState( ITarget target )
			{
			return WelmeLio.Core.Forms.CommandStructure.CommandState.Disabled;
			}
		#endregion
		}
	#endregion
	}
