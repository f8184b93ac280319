/*
 * Two undoable commands delete rows from the current view, one removing empty rows and one
 * removing duplicate rows, each judged over columns the user picks in a dialog. Only when that
 * dialog returns OK does a command open a capture on the view's source, run the delete as a
 * cancellable background task, and close the capture as its undo record. Undo and Redo reverse
 * that record back and forth, each reversal giving the capture for the opposite move. The main
 * form is reactivated on every path, and Execute must run before Undo or Redo has anything to act
 * on.
 */
using System.Windows.Forms;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using static WelmeLio.Core.DynamicTable.Extensions.AsynchronousOperations;
using WelmeLio.Core.DynamicTable.ReportSource.Capture;
using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Editor.WinGUI.Forms.EditJob;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    public class CmdRowRemoveEmpty: ICommandUndo
    {
#region Fields

        /// <summary>
        /// The main form is kept from Execute so the same form is reactivated at the end.
        /// </summary>
        private Form_Main _frmMain;
        private EditCapture _ecUndo, _ecRedo;

#endregion

#region Constructor

        private CmdRowRemoveEmpty() { }

#endregion

#region Methods

        public bool Execute(ITarget target, object[] aobjParams)
        {
            bool bModified = false;
            _frmMain = (Form_Main) target.Control.FindForm();

            // The dialog is disposed when the block ends, after its selected columns have been
            // copied into the parameters.
            using (Form_ColumnSelect frmColSelect = new Form_ColumnSelect())
            {
                Control_View cviewSource = _frmMain.GetCurrentHost().ReportView;

                frmColSelect.Icon = _frmMain.Icon;
                frmColSelect.Message = "Please select the columns to use when checking for empty rows";
                frmColSelect.Columns = cviewSource.DataView.Columns;

                // Cancelling skips capture and deletion entirely, so _ecUndo stays unset and
                // Execute returns false.
                if (frmColSelect.ShowDialog( _frmMain ) == DialogResult.OK)
                {
                    RowsDeleteParams rdParams;

                    Cursor.Current = Cursors.WaitCursor;
                    // Capture opens only after OK, so a cancelled dialog never leaves a capture
                    // open on the source.
                    cviewSource.DataView.Source.BeginCapture();

                    rdParams = new RowsDeleteParams();
                    rdParams.View = cviewSource.DataView;
                    // Only the chosen columns are checked: a row with values only in unchosen
                    // columns still counts as empty.
                    rdParams.Columns = frmColSelect.SelectedColumns;

                    var obProcess = _frmMain.BackgroundTasks.StartCallback( RowsDeleteEmpty, rdParams );
                    _frmMain.BackgroundTasks.ProgressBackgroundTask(
                        "Delete Empty Rows",
                        obProcess,
                        250,
                        canCancel: true );

                    _ecUndo = cviewSource.DataView.Source.EndCapture();
                    // ChangeCount is 0 when no row qualified, giving false; with, say, 3 rows
                    // deleted it is above 0 and the command reports a modification.
                    bModified = _ecUndo.ChangeCount > 0;
                    Cursor.Current = Cursors.Default;
                }
            }
            _frmMain.Activate();

            return bModified;
        }

        public void Undo()
        {
            if (_ecUndo != null)
            {
                // Reversing restores the deleted rows and returns the capture that deletes them
                // again; clearing the field makes repeated Undo a no-op.
                _ecRedo = _ecUndo.ReverseChanges();
                _ecUndo = null;
            }
        }
        
        public void Redo()
        {
            if (_ecRedo != null)
            {
                // Reversing the redo capture deletes the rows again and yields a new undo capture.
                _ecUndo = _ecRedo.ReverseChanges();
                _ecRedo = null;
            }
        }

#endregion
    }
    
    public class CmdRowRemoveDuplicate : ICommandUndo
    {
#region Fields

        private Form_Main _frmMain;
        /// <summary>
        /// Same undo/redo pair as in the empty-row command: at most one of the two is set after any
        /// Undo or Redo.
        /// </summary>
        private EditCapture _ecUndo, _ecRedo;

#endregion

#region Constructor

        private CmdRowRemoveDuplicate() { }

#endregion

#region Methods

        public bool Execute(ITarget target, object[] aobjParams)
        {
            bool bModified = false;
            _frmMain = (Form_Main) target.Control.FindForm();

            using (Form_RowRemoveDuplicate frmRmvDup = new Form_RowRemoveDuplicate())
            {
                Control_View cviewSource = _frmMain.GetCurrentHost().ReportView;

                frmRmvDup.Icon = _frmMain.Icon;
                frmRmvDup.Columns = cviewSource.DataView.Columns;

                if (frmRmvDup.ShowDialog( _frmMain ) == DialogResult.OK)
                {
                    RowsDeleteParams rdParams;

                    Cursor.Current = Cursors.WaitCursor;
                    cviewSource.DataView.Source.BeginCapture();

                    rdParams = new RowsDeleteParams();
                    rdParams.View = cviewSource.DataView;
                    // Rows are compared only on the chosen columns, so rows differing elsewhere
                    // can still count as duplicates.
                    rdParams.Columns = frmRmvDup.SelectedColumns;
                    // The dialog's case option is forwarded unchanged to RowsDeleteDuplicate.
                    rdParams.MatchCase = frmRmvDup.MatchCase;

                    var obProcess = _frmMain.BackgroundTasks.StartCallback( RowsDeleteDuplicate, rdParams );
                    _frmMain.BackgroundTasks.ProgressBackgroundTask(
                        "Delete Duplicate Rows",
                        obProcess,
                        250,
                        canCancel: true );

                    // EndCapture follows the progress call, so a cancelled run keeps the rows
                    // already deleted in the capture.
                    _ecUndo = cviewSource.DataView.Source.EndCapture();
                    bModified = _ecUndo.ChangeCount > 0;
                    Cursor.Current = Cursors.Default;
                }
            }
            _frmMain.Activate();

            return bModified;
        }

        public void Undo()
        {
            if (_ecUndo != null)
            {
                // Swaps in the capture that reinserts the removed duplicates.
                _ecRedo = _ecUndo.ReverseChanges();
                _ecUndo = null;
            }
        }

        public void Redo()
        {
            if (_ecRedo != null)
            {
                // Mirrors Undo in the other direction.
                _ecUndo = _ecRedo.ReverseChanges();
                _ecRedo = null;
            }
        }

#endregion
    }
}
