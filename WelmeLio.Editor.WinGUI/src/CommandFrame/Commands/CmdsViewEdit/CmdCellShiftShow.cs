/*
 * Opens the main form's cell-shift dialog in Shift mode instead of shifting cells directly.
 */
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewEdit
{
    public class CmdCellShiftShow : ICommand
    {
        #region Constructors (1) 

        private CmdCellShiftShow()
        {
        }

        #endregion Constructors 

        #region ICommand Members (1) 

        public bool Execute(ITarget target, object[] aobjParams)
        {
			// The hard cast throws if the control sits on a form of another type.
			Form_Main main = (Form_Main) target.Control.FindForm();
			main.CellShift_Show(Form_CellShift.ShiftMode.Shift);
			return true;
        }

        #endregion ICommand Members 

    }
}
