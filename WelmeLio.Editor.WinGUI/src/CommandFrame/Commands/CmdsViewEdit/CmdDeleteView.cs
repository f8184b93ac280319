/*
 * Deletes the selection in a document view as an undoable command, choosing the operation by the
 * selection's shape. Whole rows (or everything) are deleted as rows, whole columns are deleted as
 * columns, and any other range is only blanked. All edits run inside a capture on the view's
 * source. The resulting EditCapture is then swapped between _ecUndo and _ecRedo by Undo and Redo.
 * The main form is stored in Execute so that Undo and Redo can wrap their reversal in its
 * large-update bracket, which means Execute must run before either.
 */
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Editor.WinGUI.ViewControl;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewEdit
{
    public class CmdDeleteView : CmdDelete
    {
        /// <summary>
        /// Set in Execute and reused by Undo and Redo, which receive no target to find the form
        /// from.
        /// </summary>
        private Form_Main _frmMain;
        private EditCapture _ecUndo;
        private EditCapture _ecRedo;

        #region Constructors

        internal CmdDeleteView()
        {
        }

        #endregion

        #region Inherited Overridden Methods

        public override bool Execute(ITarget target, object[] aobjParams)
        {
            Control_ViewDocument ctViewDoc = (Control_ViewDocument)target.Control;

            _frmMain = (Form_Main)target.Control.FindForm();
            try
            {
                // Held for the whole edit and released in the finally block, so the view resumes
                // updating even if a delete throws.
                ctViewDoc.HoldUpdates = true;

                ctViewDoc.DataView.Source.BeginCapture();

                if (ctViewDoc.Selection.IsRows() || ctViewDoc.Selection.IsAll())
                {
                    int nTopRow;
                    CellRect crSelection = ctViewDoc.Selection.Bounds;

                    // Read from the bounds before RowsDelete changes the selection, so the cursor
                    // returns to the index where the deleted block began, e.g. deleting rows 5 to
                    // 9 selects row 5.
                    nTopRow = crSelection.TopRow;

                    // when deleting alot of rows, the list is apt to be refreshed
                    // many times, postponing the update until everything is done
                    // saves time (that's what Begin/EndLargeUpdate does)

                    _frmMain.BeginLargeUpdate();
                    ((View)ctViewDoc.DataView).RowsDelete((IStoreEnumerator)ctViewDoc.Selection);
                    ctViewDoc.SelectRow(nTopRow);
                    _frmMain.EndLargeUpdate();
                }
                else
                    if (ctViewDoc.Selection.IsColumns())
                {
                    CellRect crSelection = ctViewDoc.Selection.Bounds;
                    int nLeftCol;

                    nLeftCol = crSelection.LeftColumn;

                    // see comment above

                    _frmMain.BeginLargeUpdate();
                    ((View)ctViewDoc.DataView).ColumnsDelete((IStoreEnumerator)ctViewDoc.Selection);
                    ctViewDoc.SelectAll(false);
                    _frmMain.EndLargeUpdate();
                }
                else
                    ((View)ctViewDoc.DataView).RangeBlank((IStoreEnumerator)ctViewDoc.Selection);

                // Only reached when the edits above complete, so _ecUndo is replaced only after a
                // finished delete.
                _ecUndo = ctViewDoc.DataView.Source.EndCapture();
            }
            finally
            {
                ctViewDoc.HoldUpdates = false;
            }

            // Reports success even when nothing was deleted, unlike the clear-contents command,
            // which checks the change count.
            return true;
        }

        #endregion

        #region ICommandUndo Members

        public override void Undo()
        {
            if (_ecUndo != null)
            {
                // Reversing a large delete can touch many rows, so refreshes are deferred by the
                // form's large-update bracket, as in Execute.
                _frmMain.BeginLargeUpdate();
                _ecRedo = _ecUndo.ReverseChanges();
                _ecUndo = null;
                _frmMain.EndLargeUpdate();
            }
        }

        #endregion

        #region Redo Members

        public override void Redo()
        {
            if (_ecRedo != null)
            {
                _frmMain.BeginLargeUpdate();
                _ecUndo = _ecRedo.ReverseChanges();
                _ecRedo = null;
                _frmMain.EndLargeUpdate();
            }
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Any non-empty selection in a document view enables the command; other views fail the
        /// as-cast, give null and are disabled.
        /// </summary>
        public static CommandState GetCommandState(ITarget target)
        {
            Control_ViewDocument ctViewDoc = target.Control as Control_ViewDocument;

            if (ctViewDoc != null && !ctViewDoc.Selection.IsEmpty())
                return CommandState.Enabled;

            return CommandState.Disabled;
        }

        #endregion
    }
}
