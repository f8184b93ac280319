/*
 * Opens the main form's cell-shift dialog in Delete mode. The command is offered only on a
 * Control_View whose selection is non-empty and is neither whole columns nor whole rows.
 */
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.GUI.Dialogs;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ViewControl;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
  public class CmdCellDeleteShow : ICommand
  {
    private CmdCellDeleteShow()
    {
    }

    /// <exception cref="Exception"><c>Exception</c>.</exception>
    public bool Execute(ITarget target, object[] aobjParams)
    {
      ((Form_Main) target.Control.FindForm()).CellShift_Show(Form_CellShift.ShiftMode.Delete);
      return true;
    }

    public static CommandState GetCommandState(ITarget target)
    {
      Control_View controlView = target.Control as Control_View;
      // A failing check yields None, not Disabled, and a target that is not a Control_View also
      // gives None instead of throwing.
      if (controlView != null && !( controlView.Selection.IsEmpty() || controlView.Selection.IsColumns() || controlView.Selection.IsRows() ))
        return CommandState.Enabled;
      return CommandState.None;
    }
  }
}
