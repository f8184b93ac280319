using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.DynamicTable.Grid.Editors;
using WelmeLio.Editor.WinGUI.ControlsPanel;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel.CmdsEditPanel
{
	/// <summary>
	/// Paste command for the edit panel text editor.
	/// </summary>
	public class CmdPasteEdit : CmdPaste
	{
		// Familarize the constructor as private only allowing the construtor to make an instance.
		private CmdPasteEdit()
		{
		}

		#region Implementation of ICommand
		// This is the method that is called to execute the event and has the parameters list
		override public bool Execute(ITarget target, object[] aobjParams)
		{
			// cast
			Control_PanelEdit ctrlEdit = (Control_PanelEdit)target.Control;
			EditorText editor	= ctrlEdit.CurrentEditor as EditorText;
            

			// force if we have a editor and it has text
			if(editor != null)
			{
				// Pastes only when the current editor is a text editor.
				editor.Paste();
			}
		
			// Always returns false.
			return false;
		}
		#region ICommand Undo Members

		/// <summary>
		/// Does nothing, so this command keeps no undo state of its own.
		/// </summary>
		override public void Undo()
		{
            return;
		}

		override public void Redo()
		{
            return;
		}

		#endregion

        public static CommandState GetCommandState(ITarget target)
        {
            // Needs both a text editor and text on the clipboard.
            if ((((Control_PanelEdit)target.Control).CurrentEditor is EditorText) && ClipboardData.HaveClipboardText())
            {
                return CommandState.Enable;
            }

            return CommandState.Disable;
        }
        #endregion
	}
}
