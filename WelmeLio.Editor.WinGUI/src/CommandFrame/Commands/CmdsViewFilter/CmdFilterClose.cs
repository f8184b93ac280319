using System.Windows.Forms;

using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Editor.WinGUI;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewFilter
{
	public class CmdFilterClose : ICommand
	{
		#region -= ICommand Members =-

		// -----------------------------------------------------------------------------
		// Template for command constructor
		// Each constructor must match one of the targets constructors with matching attributes
		//
		private CmdFilterClose() { }

		public bool Execute(ITarget target, object[] aobjParams)
		{
			// The target's control must be a Control_ViewFilter on a Form_Main. Otherwise the cast
			// throws.
			Form_Main frmMain = (Form_Main)target.Control.FindForm();
			Control_ViewFilter cntTarget = (Control_ViewFilter)target.Control;

			// The whole host holding the filter view is closed, not only the filter control. The
			// result is always true.
			frmMain.CloseViewHost( cntTarget.Host );

			return true;
		}

		#endregion
	}
}
