/*
 * Opens the shared cell shift form in Shift mode on the main form that hosts the target control.
 */
using WelmeLio.ApplicationCore.Forms;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

using WelmeLio.Editor.WinGUI.Forms.EditJob;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CellCommands
{
	/// <summary>
	/// Shows the Cell Shift Form
	/// </summary>
	public class CmdCellShiftShow : ICommand
	{
		#region Construction
		private CmdCellShiftShow()
		{
		}
		#endregion

		#region ICommand
		/// <summary>
		/// The target control must sit on a Form_Main; always returns true.
		/// </summary>
		public bool Execute(ITarget target, object[] aobjParams)
		{
			((Form_Main)target.Control.FindForm()).CellShift_Show(Form_CellShift.ShiftMode.Shift);
			return true;
		}
		#endregion
	}
}
