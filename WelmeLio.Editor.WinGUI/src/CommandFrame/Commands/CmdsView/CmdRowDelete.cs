/*
 * Deletes one row or the selected rows of a view and records the source changes in an edit
 * capture. Undo and Redo then reverse that capture, and each reversal yields the opposite capture,
 * so the two alternate. Execute must run first, since it sets the form that Undo and Redo use.
 */
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ViewControl;


namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    public class CmdRowDelete : ICommandUndo, ICommand
    {
        Form_Main _frmMain;
        /// <summary>
        /// Undo moves this capture into _ecRedo and clears it, and Redo does the opposite, so only
        /// one can be replayed at a time.
        /// </summary>
        EditCapture _ecUndo;
        EditCapture _ecRedo;

        internal CmdRowDelete()
        {
        }

        #region ICommand Implementation

        public bool Execute(ITarget target, object[] aobjParams)
        {
            Control_View cv = (Control_View)(target.Control);
            // A missing row parameter gives -1, which deletes the current selection.
            int intRow = aobjParams.GetParameterAt<int>(0, -1);
            _frmMain = (Form_Main)target.Control.FindForm();

            cv.DataView.Source.BeginCapture();
            _frmMain.BeginLargeUpdate();

            if (intRow != -1)
            {
                cv.DataView.RowDelete(intRow);
            }
            else
            {
                // Read before the deletion so the row now at that position is selected, e.g.
                // deleting rows 5–8 selects the former row 9 at index 5.
                int intRowTop = cv.Selection.Bounds.TopRow;

                _frmMain.BeginLargeUpdate();
                cv.DataView.RowsDelete(cv.Selection);
                cv.SelectRow(intRowTop);
                _frmMain.EndLargeUpdate();
            }

            _frmMain.EndLargeUpdate();
            // The capture spans both branches.
            _ecUndo = cv.DataView.Source.EndCapture();
            return true;
        }

        #endregion

        #region ICommandUndo Implementation

        public void Undo()
        {
            if (_ecUndo != null)
            {
                _frmMain.BeginLargeUpdate();
                _ecRedo = _ecUndo.ReverseChanges();
                _ecUndo = null;
                _frmMain.EndLargeUpdate();
            }
        }

        public void Redo()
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

        /// <summary>
        /// Enabled for any view with a selection, whether or not a row parameter will be passed.
        /// </summary>
        public static CommandState GetCommandState(ITarget target)
        {
            Control_View cv = target.Control as Control_View;
            if ((cv != null) && !cv.Selection.IsEmpty())
                return CommandState.Enabled;
            
            return CommandState.Disabled;
        }
    }
}
