/*
 * Pastes clipboard content into a view document's data view. A cell block saved to a clipboard
 * file path takes priority, and plain text is the fallback. Each branch wraps its edits between
 * BeginCapture and EndCapture on the data source, so the whole paste becomes one EditCapture
 * stored for undo. Undo and Redo then pass that capture back and forth by reversing it. Execute
 * must run first, because it sets the main form that Undo and Redo use for their large-update
 * calls.
 */
using System;
using WelmeLio.Core.DynamicTable;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ViewControl;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewEdit
	{
	public class CmdPasteView : CmdPaste
		{
		Form_Main _frmMain;
		EditCapture _ecUndo;
		EditCapture _ecRedo;

		private CmdPasteView ()
			{
			}

		public override bool Execute (ITarget target, object[] aobjParams)
			{
			Control_ViewDocument ctlViewDocument = (Control_ViewDocument)target.Control;
			// Parameter 0 defaults to false; when true, rows, columns or mixed blocks go after the
			// last row or column instead of at the selection.
			bool blnInsertAtBottom = aobjParams.GetParameterAt ( 0, false );

			_frmMain = (Form_Main)target.Control.FindForm ();

			System.Windows.Forms.IDataObject data;
			// Reading the clipboard can throw; the error is shown and the command fails before any
			// edit is captured.
			try
				{
				data = System.Windows.Forms.Clipboard.GetDataObject ();
				}
			catch (Exception)
				{
				ClipboardData.ShowErrorMessage ( _frmMain );
				return false;
				}

			CellBlock cblkPaste;
			string strPaste;

			// When a block path exists, the clipboard data object is not read at all.
			string strTableBlockPath = ClipboardData.GetCellBlockPath ();
			if (!string.IsNullOrEmpty ( strTableBlockPath ))
				{
				cblkPaste = ClipboardData.LoadCellBlock ( strTableBlockPath );

				ctlViewDocument.DataView.Source.BeginCapture ();

				// A single-cell block is not inserted; its value is written across the current
				// selection range.
				if (cblkPaste.IsSingle ())
					{
					ctlViewDocument.DataView.RangeSetValue ( ctlViewDocument.Selection, cblkPaste [ 0, 0 ] );
					}
				else if (cblkPaste.IsRows ())
					{
					int iInsertRow = ctlViewDocument.Selection.Bounds.TopRow;
					// Appending uses Rows.Count as the index, e.g. with 10 rows the block lands at
					// index 10, after the last row.
					if (blnInsertAtBottom)
						{
						iInsertRow = ctlViewDocument.DataView.Rows.Count;
						}
					else
						{
						iInsertRow = ctlViewDocument.Selection.Bounds.TopRow;
						}

					// The bulk insert is bracketed by the main form's large-update calls, as Undo
					// and Redo are.
					_frmMain.BeginLargeUpdate ();
					ctlViewDocument.DataView.RowsInsert ( iInsertRow, cblkPaste );
					_frmMain.EndLargeUpdate ();
					// The new rows are selected and scrolled to, e.g. 3 pasted rows at index 5
					// select rows 5 to 7.
					ctlViewDocument.SelectRows ( iInsertRow, cblkPaste.Rows.Count );
					ctlViewDocument.GotoRow ( iInsertRow );
					}
				else if (cblkPaste.IsColumns ())
					{
					int iInsertColumn;
					if (blnInsertAtBottom)
						{
						iInsertColumn = ctlViewDocument.DataView.Columns.Count;
						}
					else
						{
						iInsertColumn = ctlViewDocument.Selection.Bounds.LeftColumn;
						}

					_frmMain.BeginLargeUpdate ();
					ctlViewDocument.DataView.ColumnsInsert ( iInsertColumn, cblkPaste );
					_frmMain.EndLargeUpdate ();
					ctlViewDocument.SelectColumns ( iInsertColumn, cblkPaste.Columns.Count );
					ctlViewDocument.GotoColumn ( iInsertColumn );
					}
				else
					{
					// A mixed block is placed with its top-left at column 0 of a new bottom row,
					// or at the selection's top-left cell; Cell takes the column first, then the
					// row.
					Cell cellInsert;
					if (blnInsertAtBottom)
						{
						cellInsert = new Cell ( 0, ctlViewDocument.DataView.Rows.Count );
						}
					else
						{
						cellInsert = new Cell ( ctlViewDocument.Selection.Bounds.LeftColumn, ctlViewDocument.Selection.Bounds.TopRow );
						}
					// The pasted area is built from the insertion cell and the block's size before
					// the insert runs.
					CellRect rctPastedArea = new CellRect ( cellInsert, cblkPaste );
					ctlViewDocument.DataView.RangeInsert ( cellInsert, cblkPaste );
					ctlViewDocument.SelectCells ( rctPastedArea );
					ctlViewDocument.GotoRow ( cellInsert.Row );
					}

				_ecUndo = ctlViewDocument.DataView.Source.EndCapture ();

				return true;
				}

			// The text fallback reads the string format, which is null when absent, and parses it
			// as tab-separated cells.
			strPaste = (string)data.GetData ( typeof ( string ) );
			if (strPaste != null)
				{
				Cell cellInsert;
				if (blnInsertAtBottom)
					{
					cellInsert = new Cell ( 0, ctlViewDocument.DataView.Rows.Count );
					}
				else
					{
					cellInsert = new Cell ( ctlViewDocument.Selection.Bounds.LeftColumn, ctlViewDocument.Selection.Bounds.TopRow );
					}

				ctlViewDocument.DataView.Source.BeginCapture ();

				cblkPaste = CellBlock.FromTabbedText ( strPaste );
				// As with blocks, a single value overwrites the selection; larger text is
				// range-inserted without the large-update bracket.
				if (cblkPaste.IsSingle ())
					{
					ctlViewDocument.DataView.RangeSetValue ( ctlViewDocument.Selection, cblkPaste [ 0, 0 ] );
					}
				else
					{
					ctlViewDocument.DataView.RangeInsert ( cellInsert, cblkPaste );

					CellRect rctPastedArea = new CellRect ( cellInsert, cblkPaste );
					ctlViewDocument.SelectCells ( rctPastedArea );
					ctlViewDocument.GotoRow ( cellInsert.Row );
					}

				_ecUndo = ctlViewDocument.DataView.Source.EndCapture ();

				return true;
				}

			// With neither a block path nor text, nothing is captured and the paste fails.
			return false;
			}

		public override void Undo ()
			{
			// Each reversal returns the capture that undoes it, so Undo moves the capture to redo,
			// and a second Undo does nothing until Redo runs.
			if (_ecUndo != null)
				{
				_frmMain.BeginLargeUpdate ();
				_ecRedo = _ecUndo.ReverseChanges ();
				_ecUndo = null;
				_frmMain.EndLargeUpdate ();
				}
			}

		public override void Redo ()
			{
			if (_ecRedo != null)
				{
				_frmMain.BeginLargeUpdate ();
				_ecUndo = _ecRedo.ReverseChanges ();
				_ecRedo = null;
				_frmMain.EndLargeUpdate ();
				}
			}

		/// <summary>
		/// Enablement depends only on clipboard data in the current execution context; the target
		/// is ignored.
		/// </summary>
		public static CommandState GetCommandState ( ITarget target )
			{
			return ExecutionContext.Current.HaveClipboardData () ? CommandState.Enabled : CommandState.Disabled;
			}
		}
	}
