/*
 * Closes the open document from the main form once the save check returns anything but Cancel; the
 * command reports success even when the user cancels.
 */
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
	{
	public class CmdCloseReport : ICommand
		{
		public CmdCloseReport ()
			{
			}

		public bool Execute ( ITarget target, object[] aobjParams )
			{
			Form_Main frmWinMain = (Form_Main)target.Control.FindForm ();
			
			if (frmWinMain.Action_CheckSave () != System.Windows.Forms.DialogResult.Cancel)
				{
				frmWinMain.Document_Close ( true );
				}

			return true;
			}
		}
	}
