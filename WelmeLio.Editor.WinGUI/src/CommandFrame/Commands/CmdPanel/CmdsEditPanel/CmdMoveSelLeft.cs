/*
 * Moves the selection in the edit panel's report view left. The command is hidden unless the
 * target is an edit panel whose report view says the selection can move left.
 */
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ControlsPanel;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel.CmdsEditPanel
{
	public class CmdMoveSelLeft : ICommand
	{
		private CmdMoveSelLeft() 
		{
		}

		public bool Execute(ITarget target, params object[] aobjParams)
		{
			// The direct cast throws for a target of any other type, unlike the checked cast in
			// GetCommandState.
			Control_PanelEdit panelCommandEdit = (Control_PanelEdit) target.Control;
			
			panelCommandEdit.ReportView.SelectionMoveLeft();
			
			return true;
		}

		public static CommandState GetCommandState(ITarget target)
		{
			Control_PanelEdit panelCommandEdit;

			panelCommandEdit = target.Control as Control_PanelEdit;

			if (panelCommandEdit is { } && panelCommandEdit.ReportView.SelectionCanMoveLeft())
			{
				return CommandState.Enabled;
			}

			return CommandState.Hidden;
		}
	}
}
