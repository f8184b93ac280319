using System.Windows.Forms;

using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.CommandStructure;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain
{
    /// <summary>
    /// Command that creates a new document from the clipboard contents.
    /// </summary>
    public class CmdDocumentNewClipboard : ICommand
    {
        // Familarize the constructor as private only allowing the construtor to make the instance.
        private CmdDocumentNewClipboard()
        {
        }

        // This is the method that is called to execute the event and has the parameters list
        public bool Execute(ITarget target, object[] aobjParams)
        {
            // Cast the control to one we recognise
            Form_Main idMain = (Form_Main)target.Control.FindForm();

            // With a document already open, the clipboard goes to a new window; otherwise it fills
            // this empty form.
            if (idMain.HaveDocument())
            {
                ExecutionContext.Current.NewReportClipboard();
            }
            else
            {
                idMain.Document_NewClipboard();
                idMain.Activate();
            }

            return true;
        }
        
        // usd by the cascade menu item
        public static CommandState GetCommandState(ITarget target)
        {
            // Enabled only while the clipboard holds usable data; otherwise the state is left
            // unset for the menu to decide.
            if (ClipboardData.HaveClipboardData())
            {
                return CommandState.Enable;
            }

            return CommandState.NotSet;
        }
    }
}
