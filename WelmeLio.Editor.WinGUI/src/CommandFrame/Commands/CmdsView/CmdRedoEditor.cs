/*
 * Redoes the next entry on the main form's undo stack and, when the edit panel is visible,
 * refreshes it so it reflects the restored data. Its state is Enabled only when a view is the
 * target and the stack can redo.
 */
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ControlsView;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    public class CmdRedoEditor : CmdRedo
    {
#region Constructor

        protected CmdRedoEditor() { }

#endregion

#region Methods

        public override bool Execute( ITarget target, object[] aobjParams )
        {
            Form_Main frmMain = (Form_Main) target.Control.FindForm();

            frmMain.CommandBroker.UndoStack.Redo();
            if (frmMain.GetCurrentHost().EditPanelVisible)
                frmMain.GetCurrentHost().EditPanel.RefreshSource();
            return true;
        }
        #endregion

        #region Class Methods

        /// <summary>
        /// Declared new so this static state check hides the base command's version for this class.
        /// </summary>
        public new static CommandState GetCommandState(ITarget target)
        {
            Control_View cview = (Control_View) target.Control;
            Form_Main frmMain = (Form_Main) target.Control.FindForm();

            if (cview != null && frmMain.CommandBroker.UndoStack.CanRedo())
                return CommandState.Enabled;
            else
                return CommandState.None;
        }

        #endregion
    }

}
