/*
 * Opens the shared cell shift form in Delete mode on the main form, and enables the command only
 * for a Control_View holding a plain cell selection.
 */
using WelmeLio.ApplicationCore.Forms;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Editor.WinGUI.Forms.EditJob;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CellCommands
{
	/// <summary>
	/// Shows the Cell Delete Form
	/// </summary>
	public class CmdCellDeleteShow : ICommand
	{
		#region Construction
		private CmdCellDeleteShow()
		{
		}
		#endregion

		#region ICommand
		/// <summary>
		/// The target control must sit on a Form_Main; always returns true.
		/// </summary>
		public bool Execute(ITarget target, object[] aobjParams)
		{
			((Form_Main)target.Control.FindForm()).CellShift_Show(Form_CellShift.ShiftMode.Delete);
			return true;
		}
		#endregion

		#region CmdState
		public static CommandState GetCommandState(ITarget target)
		{
			Control_View ctrlView = target.Control as Control_View;
			if(ctrlView != null)
			{
 				// An empty selection or a whole-column or whole-row selection disables it, as does
 				// any target that is not a Control_View.
 				if(!ctrlView.Selection.IsEmpty() && !ctrlView.Selection.IsColumns() && !ctrlView.Selection.IsRows())
				{
					return CommandState.Enabled;
				}
			}
			return CommandState.Disabled;
		}
		#endregion
	}
}
