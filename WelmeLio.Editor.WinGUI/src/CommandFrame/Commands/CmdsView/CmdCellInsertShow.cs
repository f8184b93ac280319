/*
 * Opens the main form's cell-shift dialog in Insert mode. The command is offered only on a
 * Control_View whose selection is a non-empty cell range rather than whole rows or columns.
 */
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.GUI.Dialogs;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ViewControl;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
  public class CmdCellInsertShow : ICommand
  {
    private CmdCellInsertShow()
    {
    }

    /// <exception cref="Exception"><c>Exception</c>.</exception>
    public bool Execute(ITarget target, object[] aobjParams)
    {
      ((Form_Main) target.Control.FindForm()).CellShift_Show(Form_CellShift.ShiftMode.Insert);

      // Returns true once CellShift_Show returns, without looking at any dialog result.
      return true;
    }

    public static CommandState GetCommandState(ITarget target)
    {
      Control_View controlView = target.Control as Control_View;
      if (controlView != null && !( controlView.Selection.IsEmpty() || controlView.Selection.IsColumns() || controlView.Selection.IsRows() ))
        return CommandState.Enabled;
      return CommandState.None;
    }
  }
}
