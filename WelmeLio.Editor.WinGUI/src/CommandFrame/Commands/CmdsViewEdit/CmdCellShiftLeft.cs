/*
 * Left-direction variant of the cell shift command: the constructor sets the inherited Shift to
 * Left, and the state check decides availability from the current view document selection.
 */
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewEdit
{
    public class CmdCellShiftLeft : CmdCellShift
    {
        private CmdCellShiftLeft()
        {
            this.Shift = CmdConstants.Direction.Left;
        }

        public static CommandState GetCommandState(ITarget target)
        {
            ViewControl.Control_ViewDocument validHandler = target.Control as ViewControl.Control_ViewDocument;
            if (validHandler != null && validHandler.Selection.IsBlock())
            {
                // A block only one column wide stays disabled; for example, width 1 gives
                // Disabled.
                if (validHandler.Selection.Bounds.Width > 1)
                    return CommandState.Enabled;
            }
            return CommandState.Disabled;
        }
    }
}
