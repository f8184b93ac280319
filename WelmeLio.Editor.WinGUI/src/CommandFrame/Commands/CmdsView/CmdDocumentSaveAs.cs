/*
 * Save command variant that always shows the save dialog, because its constructor sets the
 * inherited ShowOpenDialog flag. Its command state repeats the base rule: On only while the form
 * is under its row limit.
 */
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    public class CmdDocumentSaveAs : CmdDocumentSave
    {
        private CmdDocumentSaveAs()
        {
            base.ShowOpenDialog = true;
        }

        public static CommandState GetCommandState(ITarget target)
        {
            Form_Main frmMain = (Form_Main)target.Control.FindForm();

            CommandState commandState = CommandState.None;

            if (frmMain != null)
            {
                commandState |= frmMain.Lite_IsOverRowLimit() ? CommandState.None : CommandState.On;
            }

            return commandState;
        }
    }
}
