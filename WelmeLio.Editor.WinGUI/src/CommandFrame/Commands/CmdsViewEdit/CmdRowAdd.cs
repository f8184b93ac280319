/*
 * Adds rows to a view document's data view, either blank rows or copies of the selection's top
 * row, at a place set by a placement parameter. The changes are recorded as an EditCapture that
 * Undo and Redo reverse in turn. The row count follows the selection height, except when
 * appending, which always adds one row.
 */
using System;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ViewControl;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewEdit
	{
	public class CmdRowAdd : ICommandUndo
		{
		EditCapture _ecUndo;
		EditCapture _ecRedo;

		public CmdRowAdd ()
			{
			}

		public bool Execute ( ITarget target, object[] aobjParams )
			{
			Control_ViewDocument ctlViewDocument = (Control_ViewDocument)target.Control;
			// Parameter 0 picks the placement and defaults to Append; parameter 1, default false,
			// selects copying the current row.
			CmdConstants.Placement iPlacement = aobjParams.GetParameterAt ( 0, CmdConstants.Placement.Append );
			bool blnUseCurrentRowAsTemplate = aobjParams.GetParameterAt ( 1, false );
			int iIndex = -1;
			// At least one row is added even for a zero-height selection; a selection of rows 4 to
			// 6 gives 3.
			int iNumRows = Math.Max ( 1, ctlViewDocument.Selection.Bounds.Height );

			// On a pure column selection, copying a template fails before any capture begins;
			// otherwise the placement is forced to Append.
			if (ctlViewDocument.Selection.IsColumns () && !ctlViewDocument.Selection.IsRows ())
				{
				if (blnUseCurrentRowAsTemplate)
					{
					return false;
					}
				else
					{
					iPlacement = CmdConstants.Placement.Append;
					}
				}

			switch (iPlacement)
				{
				case CmdConstants.Placement.BeforeSelection:
					iIndex = ctlViewDocument.Selection.Bounds.TopRow;
					break;
				case CmdConstants.Placement.AfterSelection:
					// For a selection ending at row 6, new rows start at index 7.
					iIndex = ctlViewDocument.Selection.Bounds.BottomRow + 1;
					break;
				case CmdConstants.Placement.Append:
					iIndex = ctlViewDocument.DataView.Rows.Count;
					iNumRows = 1;
					break;
				}
			// Any index that fails the range check becomes Rows.Count, the append position.
			if (!ctlViewDocument.DataView.Rows.IsIndexInRange ( iIndex ))
				{
				iIndex = ctlViewDocument.DataView.Rows.Count;
				}

			ctlViewDocument.DataView.Source.BeginCapture ();
			if (blnUseCurrentRowAsTemplate)
				{
				//	All rows on queue should be copies of current row
				iIndex = ctlViewDocument.DataView.Rows.InsertCopy ( ctlViewDocument.Selection.Bounds.TopRow, iIndex, iNumRows );
				}
			else
				{
				// All rows on queue should be new rows
				iIndex = ctlViewDocument.DataView.Rows.InsertNew ( iIndex, iNumRows );
				}
			// The capture is closed even when the insert returned -1.
			_ecUndo = ctlViewDocument.DataView.Source.EndCapture ();

			if (iIndex != -1)
				{
				// Selects column 0 of the first inserted row.
				ctlViewDocument.SelectCell ( new Cell ( 0, iIndex ) );
				return true;
				}

			return false;
			}

		public void Undo ()
			{
			if (_ecUndo != null)
				{
				_ecRedo = _ecUndo.ReverseChanges ();
				_ecUndo = null;
				}
			}

		public void Redo ()
			{
			if (_ecRedo != null)
				{
				_ecUndo = _ecRedo.ReverseChanges ();
				_ecRedo = null;
				}
			}

		public static CommandState GetCommandState ( ITarget target )
			{
			Control_ViewDocument ctlViewDocument = target.Control as Control_ViewDocument;
			if (ctlViewDocument != null)
				{
				if (!ctlViewDocument.Selection.IsEmpty ())
					{
					// Enabled for any selection that is not columns, or when the whole view is
					// selected.
					if (!ctlViewDocument.Selection.IsColumns () || ctlViewDocument.Selection.IsAll ())
						{
						return CommandState.Enabled;
						}
					}
				}

			return CommandState.Disabled;
			}
		}
	}
