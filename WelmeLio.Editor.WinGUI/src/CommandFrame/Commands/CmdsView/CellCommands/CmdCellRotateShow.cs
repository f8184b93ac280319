/*
 * Opens the shared cell shift form in Rotate mode on the main form that hosts the target control.
 */
using WelmeLio.ApplicationCore.Forms;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

using WelmeLio.Editor.WinGUI.Forms.EditJob;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView.CellCommands
{
	/// <summary>
	/// Shows the Cell Rotate Form
	/// </summary>
	public class CmdCellRotateShow : ICommand
	{
		#region Construction
		private CmdCellRotateShow()
		{
		}
		#endregion
		
		#region ICommand
		/// <summary>
		/// The target control must sit on a Form_Main; always returns true.
		/// </summary>
		public bool Execute(ITarget target, object[] aobjParams)
		{
			((Form_Main)target.Control.FindForm()).CellShift_Show(Form_CellShift.ShiftMode.Rotate);
			return true;
		}
		#endregion
	}
}
