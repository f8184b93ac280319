using System;
using System.Windows.Forms;

using WelmeLio.Editor.WinGUI.Forms.FormatList;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using Editor.Shared.FormatList;
using Editor.Shared.FormatList.Helper;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsMain
{
	/// <summary>
	/// Command that shows the separator format list and offers to reload the open document when its
	/// format was edited.
	/// </summary>
	public class CmdSeperators : ICommand
	{
		// Familarize the constructor as private only allowing the construtor to make the instance.
		private CmdSeperators()
		{
		}

		// This is the method that is called to execute the event and has the parameters list
		public bool Execute(ITarget target, object[] aobjParams)
		{
			// Cast the control to one we recognise
			Form_Main Main = (Form_Main)target.Control;
			bool blnFieldChanged = false;
			SeparatorFormat sfResult = null;

			using (Form_Seperators dlgSeperatorList = new Form_Seperators())
			{
                // The format ID is taken before the dialog opens, so the format can be found again
                // afterwards by ID; it is null when no document or format is present.
                uint? uiCurrentFormatID = Main.Document?.Format?.ID; 
				
                dlgSeperatorList.Icon = Main.Icon;

				if (dlgSeperatorList.ShowDialog(Main) == DialogResult.OK)
				{
                    sfResult = SeperatorFormatHelper.FindFromID(ExecutionContext.Current.SeparatorFormats,uiCurrentFormatID);

                    if (sfResult != null)
                    {
                        // A reload is offered only for a document backed by an existing file whose
                        // format change count differs from the stored format's.
                        blnFieldChanged = Main.Document.File.FileExists && !(Main.Document.Format.ChangeCount == sfResult.ChangeCount);
                    }
                }
			}

            if(blnFieldChanged && sfResult != null)
            {
                if(MessageBox.Show(Main, "The current documents format has changed. Would you like to reload the document ?", "Action Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Main.Document_Refresh(sfResult);
                }
            }

			// Focus returns to the main form whichever button closed the dialog.
			Main.Activate();
			return true;
		}

	}
}
