/*
 * Holds helpers shared by command classes: two direction enums and FindForm, which returns the
 * form that contains the given object when it is a Control, and null for null or any non-control
 * object.
 */
using System.Windows.Forms;

using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Editor.WinGUI;
using WelmeLio.Editor.WinGUI.ControlsView;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands
{
	public static class Shared
	{
		public enum Direction
		{ Up, Down, Left, Right };

		public enum MovementVirtical
		{ Top, Up, Down, Bottom };

		public static Form FindForm(object objPossibleControl)
		{
			Control ctlContorl = objPossibleControl as Control;
			if (ctlContorl != null)
				return ctlContorl.FindForm();
			return null;
		}
	}
}
