/*
 * Shows the replace-lookup dialog and, if the user confirms with OK, runs a lookup replacement
 * over the current report view as a monitored background task. Every cell change made between
 * BeginCapture and EndCapture on the view's source is kept as one capture. Undo reverses that
 * capture and stores the reversal for Redo, and Redo does the opposite, so the two alternate after
 * a successful Execute.
 */
using System.Drawing;
using System.Windows.Forms;

using WelmeLio.Core.Architecture.Threading.Background;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Capture;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Editor.WinGUI.Forms.EditJob;
using Shared;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CellCommands
{
	/// <summary>
	/// Command to Replace text in a Document
	/// </summary>
	public class CmdCellReplaceLookupShow : ICommandUndo
	{
		/// <summary>
		/// Main form found from the target control; it is used again after the dialog closes to
		/// reactivate it.
		/// </summary>
		private Form_Main _frmMain = null;
		private EditCapture _ecUndo = null;
		private EditCapture _ecRedo = null;

		private CmdCellReplaceLookupShow()
		{
		}
		public bool Execute(ITarget target, object[] aobjParams)
		{
			bool bUpdated = false;

			//	Show the dialog first
			_frmMain = (Form_Main)target.Control.FindForm();
			using (Form_ReplaceLookup dlgLookup = new Form_ReplaceLookup())
			{
				Control_View frm = _frmMain.GetCurrentHost().ReportView;
				dlgLookup.Icon = _frmMain.Icon;
				// Pre-sets the scope to the selection only when it holds more than one cell but
				// not the whole grid; a single-cell, empty or select-all selection means the whole
				// view.
				dlgLookup.SelectedCells = !frm.Selection.IsSingle() && !frm.Selection.IsEmpty() && !frm.Selection.IsAll();

				if (dlgLookup.ShowDialog(_frmMain) == DialogResult.OK)
				{
					Cursor.Current = Cursors.WaitCursor;
					// Capture starts before the background task is started, so the task's changes
					// fall inside the undo record.
					frm.DataView.Source.BeginCapture();

					WelmeLio.Core.DynamicTable.Extensions.AsynchronousOperations.ReplaceLookupParams rlp = default(WelmeLio.Core.DynamicTable.Extensions.AsynchronousOperations.ReplaceLookupParams);
					rlp.Target = frm.DataView;
					// Reads SelectedCells back after the dialog has closed, so the scope is
					// whatever the dialog holds then, not necessarily the value set above.
					rlp.CellIterator = dlgLookup.SelectedCells ? frm.Selection.CreateIterator() : frm.CreateIterator();
					rlp.LookupList = dlgLookup.MakeLookupList();
					rlp.MatchCase = dlgLookup.MatchCase;
					rlp.MatchWholeWord = dlgLookup.MatchWholeWord;

					IMonitored iProcess = _frmMain.BackgroundTasks.StartCallback<WelmeLio.Core.DynamicTable.Extensions.AsynchronousOperations.ReplaceLookupParams>(WelmeLio.Core.DynamicTable.Extensions.AsynchronousOperations.ReplaceLookup, rlp);
					// The capture is ended only after this call returns.
					_frmMain.BackgroundTasks.ProgressBackgroundTask("Replace Lookup", iProcess, 250, true);

					_ecUndo = frm.DataView.Source.EndCapture();
					// A run that changes no cell returns false.
					bUpdated = _ecUndo.ChangeCount > 0;
					Cursor.Current = Cursors.Default;
				}
			}
			// Runs whether the dialog was confirmed or cancelled, returning focus to the main
			// form.
			_frmMain.Activate();

			return bUpdated;
		}
		public void Undo()
		{
			// Undo before any Execute, or twice in a row, does nothing because the capture is
			// null.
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
			// Enabled for any cell container bound to a View, whatever the selection, because an
			// empty or single selection falls back to the whole view.
			if (target.Control is ICellSelectionContainer csc && csc.DataSource is WelmeLio.Core.DynamicTable.ReportSource.Views.View)
				return CommandState.Enabled;

			return CommandState.Disabled;
		}
	}
}
