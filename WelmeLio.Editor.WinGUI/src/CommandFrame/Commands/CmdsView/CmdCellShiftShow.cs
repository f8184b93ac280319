/*
 * Opens the main form's cell-shift dialog in Shift mode. The target serves only to find that form
 * through FindForm and a hard cast to Form_Main, which throws if the form is of another type.
 */
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.GUI.Dialogs;
using WelmeLio.Core.DynamicTable.GUI.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ViewControl;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
  public class CmdCellShiftShow : ICommand
  {
    private CmdCellShiftShow()
    {
    }

    public bool Execute(ITarget target, object[] aobjParams)
    {
      ((Form_Main) target.Control.FindForm()).CellShift_Show(Form_CellShift.ShiftMode.Shift);

      return true;
    }
  }
}
