/*
 * Duplicate-fill command fixed to Direction.Left, which the base Execute sends to
 * RangeDuplicateFromLeft with the selection bounds.
 */
using WelmeLio.Core.DynamicTable.GUI.Commands.Shared;
using WelmeLio.Core.DynamicTable.GUI.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
  public class CmdCellDupFromLeft : CmdCellDupFrom
  {
    private CmdCellDupFromLeft()
    {
      this.DupFrom = Direction.Left;
    }

    public static CommandState GetCommandState(ITarget target)
    {
      // The as cast turns an unrelated control into None instead of an exception. Enabled needs a
      // View data source and a single-cell or block selection, the same checks Execute makes
      // before capturing.
      ICellSelectionContainer cellSelectionContainer = target.Control as ICellSelectionContainer;
      if (cellSelectionContainer != null && cellSelectionContainer.DataSource is View && ( cellSelectionContainer.Selection.IsSingle() || cellSelectionContainer.Selection.IsBlock() ))
        return CommandState.Enabled;
      return CommandState.None;
    }
  }
}
