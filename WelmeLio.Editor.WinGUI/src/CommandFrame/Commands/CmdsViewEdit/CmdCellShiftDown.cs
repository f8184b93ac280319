/*
 * Fixes the shift direction to Down and enables the command only when the target is a view
 * document whose block selection is more than one row tall.
 */
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ViewControl;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewEdit
{
	public class CmdCellShiftDown : CmdCellShift
	{
		#region Constructors (1) 

		private CmdCellShiftDown()
		{
			Shift = CmdConstants.Direction.Down;
		}

		#endregion Constructors 

		#region Static Methods (1)
		public static CommandState GetCommandState(ITarget target)
		{
			Control_ViewDocument document = target.Control as Control_ViewDocument;
			if (document != null && document.Selection.IsBlock())
			{
				// A block only one row high returns Disabled, as does a target that is not a view
				// document.
				if (document.Selection.Bounds.Height > 1)
				{
					return	CommandState.Enabled;
				}
			}
			return CommandState.Disabled;
		}

		#endregion 

	}
}
