/*
 * Duplicate-fill command fixed to Direction.Down, which the base Execute turns into
 * RangeDuplicateFromAbove on the selection bounds.
 */
using WelmeLio.Core.DynamicTable.GUI.Commands.Shared;
using WelmeLio.Core.DynamicTable.GUI.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
  public class CmdCellDupFromDown : CmdCellDupFrom
  {
    private CmdCellDupFromDown()
    {
      this.DupFrom = Direction.Down;
    }

    public static CommandState GetCommandState(ITarget target)
    {
      // Mirrors the base Execute checks. A cell-selection container over a View with a single or
      // block selection gives Enabled, and anything else, including a non-container control, gives
      // None.
      ICellSelectionContainer cellSelectionContainer = target.Control as ICellSelectionContainer;
      if (cellSelectionContainer != null && cellSelectionContainer.DataSource is View && ( cellSelectionContainer.Selection.IsSingle() || cellSelectionContainer.Selection.IsBlock() ))
        return CommandState.Enabled;
      return CommandState.None;
    }
  }
}
