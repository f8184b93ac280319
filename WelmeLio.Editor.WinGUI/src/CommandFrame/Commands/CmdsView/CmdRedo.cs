/*
 * Runs a redo for view controls. Execute finds the main form from the target control, replays the
 * next entry on the command broker's shared undo stack, and reloads the current host's edit panel
 * when it is shown. GetCommandState enables the command only for document or filter views, and
 * only while that stack reports something to redo.
 */
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.CommandStructure.Stack;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Editor.WinGUI.Panels;
using WelmeLio.Editor.WinGUI.ViewControl;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    public class CmdRedo : ICommand
    {
        #region Constructors

        protected CmdRedo()
        {
        }

        #endregion

        #region ICommand Members

        public bool Execute(ITarget target, object[] aobjParams)
        {
            Form_Main frmMain = (Form_Main)target.Control.FindForm();

            frmMain.CommandBroker.UndoStack.Redo();

            // The edit panel's source may be stale after the redo, so it is refreshed; a hidden
            // panel is skipped.
            if (frmMain.GetCurrentHost().EditPanelVisible)
                frmMain.GetCurrentHost().EditPanel.RefreshSource();
            
            return true;
        }

        #endregion

        #region Static Methods

        public static CommandState GetCommandState(ITarget target)
        {
            Form_Main frmMain = (Form_Main)target.Control.FindForm();
            // A direct cast, so a target control that is not a Control_View throws instead of
            // yielding Disabled.
            Control_View ctView = (Control_View)target.Control;

            if (ctView is Control_ViewDocument || ctView is Control_ViewFilter)
            {
                if (frmMain.CommandBroker.UndoStack.CanRedo())
                    return CommandState.Enabled;
            }

            return CommandState.Disabled;
        }

        #endregion
    }
}
