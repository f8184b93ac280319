/*
 * Writes the edit panel's control value back to its source; the command is hidden unless the value
 * differs from the source.
 */
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ControlsPanel;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel.CmdsEditPanel
{
	public class CmdComitEditEditPanel : ICommand
	{
		private CmdComitEditEditPanel() 
		{
		}

		public bool Execute(ITarget target, params object[] aobjParams)
		{
			Control_PanelEdit panelCommandEdit = (Control_PanelEdit) target.Control;
			
			panelCommandEdit.ControlToSource(false);
			
			return true;
		}

		public static CommandState GetCommandState(ITarget target)
		{
			Control_PanelEdit panelCommandEdit;

			panelCommandEdit = target.Control as Control_PanelEdit;

			// The as-cast here turns a target of any other type into Hidden, whereas Execute's
			// direct cast would throw for it.
			if (panelCommandEdit is { } && panelCommandEdit.ControlValueDifferentToSource())
			{
				return CommandState.Enabled;
			}

			return CommandState.Hidden;
		}
	}
}
