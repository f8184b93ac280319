/*
 * Two undoable commands act on the columns of the current view, and each must run Execute before
 * Undo or Redo because those read only what Execute stored. CmdColumnRemoveEmpty runs the
 * empty-column delete as a background task between BeginCapture and EndCapture on the view's
 * source and keeps the resulting EditCapture as its undo record. CmdTemplateApply loads a column
 * template from a file path, snapshots the current view columns, then applies the template. In
 * both classes Undo and Redo trade one stored state for the other, so each call sets up the
 * opposite call.
 */
using System.Windows.Forms;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using static WelmeLio.Core.DynamicTable.Extensions.AsynchronousOperations;
using WelmeLio.Core.DynamicTable.ReportSource.Capture;
using WelmeLio.Core.DynamicTable.ReportSource.Template;
using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Editor.WinGUI.Forms.EditJob;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    public class CmdColumnRemoveEmpty : ICommandUndo
    {
#region Fields

        private Form_Main _frmMain;
        /// <summary>
        /// After Execute or Redo only _ecUndo holds a capture, and after Undo only _ecRedo does,
        /// because each move clears the field it consumed.
        /// </summary>
        private EditCapture _ecUndo, _ecRedo;

#endregion

#region Constructor

        private CmdColumnRemoveEmpty() { }

#endregion

#region Methods

        public bool Execute(ITarget target, object[] aobjParams)
        {
            bool bModified = false;
            _frmMain = (Form_Main) target.Control.FindForm();

            Control_View cviewSource = _frmMain.GetCurrentHost().ReportView;
            ColumnsDeleteParams cdParams;

            Cursor.Current = Cursors.WaitCursor;
            // Capture starts before the background task is started, so the changes the delete
            // makes are recorded and can later be reversed.
            cviewSource.DataView.Source.BeginCapture();

            cdParams = new ColumnsDeleteParams();
            cdParams.View = cviewSource.DataView;

            // ColumnsDeleteEmpty receives the view through cdParams; the progress call shows the
            // task under its title with cancel allowed.
            var obProcess = _frmMain.BackgroundTasks.StartCallback( ColumnsDeleteEmpty, cdParams );
            _frmMain.BackgroundTasks.ProgressBackgroundTask(
                "Delete Empty Columns",
                obProcess,
                250, 
                canCancel: true );

            // EndCapture runs once ProgressBackgroundTask returns, so the capture holds whatever
            // changes were made up to that point, including a partial run.
            _ecUndo = cviewSource.DataView.Source.EndCapture();
            // The command reports a modification only when something was captured: with no empty
            // columns ChangeCount is 0 and Execute returns false.
            bModified = _ecUndo.ChangeCount > 0;
            Cursor.Current = Cursors.Default;

            _frmMain.Activate();

            return bModified;
        }

        public void Undo()
        {
            if (_ecUndo != null)
            {
                // ReverseChanges undoes the captured edits and returns the capture that redoes
                // them; clearing _ecUndo makes a second Undo a no-op.
                _ecRedo = _ecUndo.ReverseChanges();
                _ecUndo = null;
            }
        }

        public void Redo()
        {
            if (_ecRedo != null)
            {
                // Mirrors Undo: reversing the redo capture yields a fresh undo capture.
                _ecUndo = _ecRedo.ReverseChanges();
                _ecRedo = null;
            }
        }

#endregion
    }

    public class CmdTemplateApply : ICommandUndo
    {
#region Fields

        private Form_Main _frmMain;
        private Control_View _cvSource;

        private TemplateColumnCollection _lccUndo, _lccRedo;

#endregion

#region Constructor

        private CmdTemplateApply() { }

#endregion

#region Methods

        public bool Execute( ITarget target, object[] aobjParams )
        {
            // A missing parameter falls back to the default path, and File.Exists then decides
            // whether anything is applied.
            string strPath = aobjParams.GetParameterAt( 0, string.Empty );
            bool bPreviousOrder = false;
            bool bApplyModifed = false;

            if (System.IO.File.Exists( strPath ))
            {
                TemplateColumnCollection lccTemplate = null;

                _frmMain = (Form_Main) target.Control.FindForm();
                _cvSource = (Control_View) target.Control;

                lccTemplate = TemplateColumnCollection.LoadTemplate( strPath );
                if (lccTemplate != null)
                {
                    // The current column layout is snapshotted before ApplyTo changes it, so Undo
                    // can restore it; if LoadTemplate gives null, no snapshot is taken.
                    _lccUndo = TemplateColumnCollection.FromView( _cvSource.DataView.ViewColumns );
                    bApplyModifed = lccTemplate.ApplyTo( _cvSource.DataView.ViewColumns );
                }
            }

            // bPreviousOrder stays false here, so the result follows ApplyTo alone: true only when
            // the template changed the columns.
            return bPreviousOrder || bApplyModifed;
        }

        public void Undo()
        {
            if (_lccUndo != null)
            {
                // The present layout is saved first so Redo can put back the template state after
                // the old layout is applied.
                _lccRedo = TemplateColumnCollection.FromView( _cvSource.DataView.ViewColumns );

                _lccUndo.ApplyTo( _cvSource.DataView.ViewColumns );
                _lccUndo = null;
            }
        }

        public void Redo()
        {
            if (_lccRedo != null)
            {
                // Same swap as Undo in the other direction; clearing _lccRedo stops a repeated
                // Redo from reapplying.
                _lccUndo = TemplateColumnCollection.FromView( _cvSource.DataView.ViewColumns );

                _lccRedo.ApplyTo( _cvSource.DataView.ViewColumns );
                _lccRedo = null;
            }
        }

#endregion
    }
}
