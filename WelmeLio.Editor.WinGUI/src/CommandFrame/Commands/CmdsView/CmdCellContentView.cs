using System;

using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
	/// <summary>
	/// Command to toggle the cell content view.
	/// </summary>
	public class CmdCellContentView:ICommand
	{
		CmdCellContentView()
		{
		}

        /// <summary>
        /// Toggles the cell content view on the main form and always reports success.
        /// </summary>
        public bool Execute(ITarget target,Object[] aobjParams)
        {
			Form_Main mainForm;
		
			mainForm=(Form_Main)target.Control.FindForm();
			mainForm.CellContentView_Toggle();
			return true;
        }

		#region IStatusedCommand Members

        public static CommandState GetCommandState(ITarget target)
        {
			CommandState cmdState;
			Form_Main mainForm;
			
			mainForm=(Form_Main)target.Control.FindForm();
			cmdState=CommandState.Visible;
			// While the view is showing the state is Visible and Checked; otherwise it is Visible
			// only.
			if(mainForm.CellContentView_IsShowing()) cmdState|=CommandState.Checked;
			return cmdState;
		}

		#endregion
	}
}
