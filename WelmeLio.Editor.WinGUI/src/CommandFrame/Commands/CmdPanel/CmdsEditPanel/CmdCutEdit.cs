using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.DynamicTable.Grid.Editors;
using WelmeLio.Editor.WinGUI.ControlsPanel;


namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel.CmdsEditPanel
{
	/// <summary>
	/// Cut command for the edit panel text editor.
	/// </summary>
	public class CmdCutEdit : CmdCut
	{
		// Familarize the constructor as private only allowing the construtor to make the instance.
		private CmdCutEdit()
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
				// Copies first and then clears the selection, which together make the cut.
				editor.Copy();
				editor.SelectedText = string.Empty;
			}
		
			// Always returns false.
			return false;
		}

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

        /// <summary>
        /// Enabled only when a text editor has a selection.
        /// </summary>
        public static CommandState GetCommandState(ITarget target)
        {
            Control_PanelEdit ctrlEdit = (Control_PanelEdit)target.Control;
            EditorText editor = ctrlEdit.CurrentEditor as EditorText;

            // force if we have a editor and it has text
            if (editor != null && editor.SelectionLength > 0)
            {
                return CommandState.Enable;
            }

            return CommandState.Disable;
        }
		#endregion
	}
}
