/*
 * Opens the main form's cell-shift dialog in Rotate mode and reports true. The class defines no
 * GetCommandState of its own.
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
  public class CmdCellRotateShow : ICommand
  {
    private CmdCellRotateShow()
    {
    }

    /// <exception cref="Exception"><c>Exception</c>.</exception>
    public bool Execute(ITarget target, object[] aobjParams)
    {
      ((Form_Main) target.Control.FindForm()).CellShift_Show(Form_CellShift.ShiftMode.Rotate);

      // Nothing from the dialog feeds the result, so Execute reports true on every return.
      return true;
    }
  }
}
