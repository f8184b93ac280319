/*
 * Right-direction cell-shift command, enabled only on a document view whose block selection has a
 * bounds width of at least 2.
 */
namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewEdit
{
	public class CmdCellShiftRight : CmdCellShift
	{
		private CmdCellShiftRight()
		{
			Shift = CmdConstants.Direction.Right;
		}

		public static WelmeLio.Core.Forms.CommandStructure.CommandState GetCommandState( WelmeLio.Core.Forms.CommandStructure.Interfaces.ITarget target )
		{
			WelmeLio.Editor.WinGUI.ViewControl.Control_ViewDocument cvDocTarget =
				target.Control as WelmeLio.Editor.WinGUI.ViewControl.Control_ViewDocument;

			if ((null != cvDocTarget) && (cvDocTarget.Selection.IsBlock()))
			{
				// Example: a block with width 1 returns CS_Disable; width 2 or more returns
				// CS_Enable.
				if (cvDocTarget.Selection.Bounds.Width > 1)
				{
					return WelmeLio.Core.Forms.CommandStructure.CommandState.CS_Enable;
				}
			}
			return WelmeLio.Core.Forms.CommandStructure.CommandState.CS_Disable;
		}
	}
}
