/*
 * Toggles the cell content view on the Form_Main that hosts the target control, and reports
 * whether that view is showing as the command's check state.
 */
using WelmeLio.ApplicationCore.Forms;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CellCommands
{
	/// <summary>
	/// Toggles the current cells view of data
	/// </summary>
	public class CmdCellContentView : ICommand
	{
		#region Construction
		private CmdCellContentView()
		{
		}
		#endregion

		#region ICommand
		/// <summary>
		/// The target control must sit on a Form_Main, since the cast is unchecked; always returns
		/// true.
		/// </summary>
		public bool Execute(ITarget target, object[] aobjParams)
		{
			((Form_Main)target.Control.FindForm()).CellContentView_Toggle();
			return true;
		}
		#endregion

		#region CmdState
		public static CommandState GetCommandState(ITarget target)
		{
			Form_Main frmMain = (Form_Main)target.Control.FindForm();
			// Always Enabled, combined with Checked while the content view shows and Unchecked
			// otherwise.
			return CommandState.Enabled | ((frmMain.CellContentView_IsShowing()) ? CommandState.Checked : CommandState.Unchecked);
		}
		#endregion
	}
}
