/*
 * Sets an upward direction on the shared cell-shift command. The command is enabled only when the
 * target is a view document whose selection is a block spanning more than one row.
 */
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ViewControl;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewEdit
	{
	public class CmdCellShiftUp : CmdCellShift
		{
		private CmdCellShiftUp ()
			{
			Shift = CmdConstants.Direction.Up;
			}

		public static CommandState GetCommandState ( ITarget target )
			{
			// Any other control type gives a null cast result and falls through to Disabled.
			Control_ViewDocument ctlViewDocument = target.Control as Control_ViewDocument;
			if (ctlViewDocument != null)
				{
				if (ctlViewDocument.Selection.IsBlock ())
					{
					if (ctlViewDocument.Selection.Bounds.Height > 1)
						{
						return CommandState.Enabled;
						}
					}
				}

			return CommandState.Disabled;
			}
		}
	}
