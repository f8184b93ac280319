using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Populate;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.Extensions;

using WelmeLio.Core.Forms.CommandStructure.Interfaces;

using WelmeLio.Editor.WinGUI.UserControls;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewEdit
{
  /// <summary>
  /// Command to Fill <see cref="Control_CellDisplayBase"/> inside the <see cref="Control_ViewDocument"/> to the Right.
  /// </summary>
  /// <see cref="CmdCellFill"/>
  public class CmdCellFillRight : CmdCellFill
  {
    /// <summary>
    /// Creates a new instace of <see cref="CmdCellFillRight"/>.
    /// </summary>
    private CmdCellFillRight()
      : base()
    {
      // Only the fill direction differs from the base command; the base class carries out the fill
      // in that direction.
      Fill = CmdConstants.Direction.Right;
    }

    /// <summary>
    /// Gets the Command State for the Command.
    /// </summary>
    /// <param name="target">The Target object for the Command.</param>
    /// <returns></returns>
    public static new Core.Forms.CommandStructure.CommandState GetCommandState(ITarget target)
    {
      // Any other control disables the command, so the cast below can only run on a document view.
      if (target.Control is ViewControl.Control_ViewDocument)
      {
        ViewControl.Control_ViewDocument objDyn = (ViewControl.Control_ViewDocument)target.Control;

        //If grid selection is in Block then Delete/Enabled
        // Width must be greater then 1
        if (objDyn.Selection.IsBlock())
        {
          // A fill right copies from the left column into the columns beside it, so a
          // single-column block has nothing to fill.
          if (objDyn.Selection.Bounds.Width > 1)
            return Core.Forms.CommandStructure.CommandState.Enabled;
        }
      }
      return Core.Forms.CommandStructure.CommandState.Disabled;
    }
  }
}
