/*
 * Asks the main form to resolve unsaved changes and then closes its document; a Cancel or Abort
 * answer leaves the document open, and the command returns true in every case.
 */
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using System.Windows.Forms;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    public class CmdDocumentClose : ICommand
    {
        public CmdDocumentClose()
        {
        }

        public bool Execute(ITarget target, object[] aobjParams)
        {
            Form_Main frmMain = (Form_Main)target.Control.FindForm();

            DialogResult result = frmMain.Action_CheckSave();

            if (result != DialogResult.Cancel && result != DialogResult.Abort)
            {
                frmMain.Document_Close(true, false);
            }
            return true;
        }
    }
}
