/*
 * Undoable base command that fills the selected cells of a View by duplicating neighbouring cells
 * along the direction each subclass sets through DupFrom in its constructor. Execute records the
 * edit between BeginCapture and EndCapture on the view's source, and Undo and Redo reverse that
 * capture in turn.
 */
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.GUI.Commands.Shared;
using WelmeLio.Core.DynamicTable.GUI.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Capture;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
  public class CmdCellDupFrom : ICommandUndo
  {
    private EditCapture _ecUndo;
    private EditCapture _ecRedo;
    private Direction _dirDupFrom = Direction.Down;

    protected CmdCellDupFrom()
    {
    }

    protected Direction DupFrom
    {
      get
      {
        return this._dirDupFrom;
      }
      set
      {
        this._dirDupFrom = value;
      }
    }

    /// <exception cref="Exception"><c>Exception</c>.</exception>
    public bool Execute(ITarget target, object[] aobjParams)
    {
      ICellSelectionContainer cellSelectionContainer = (ICellSelectionContainer) target.Control;
      View view = cellSelectionContainer.DataSource as View;
      // Only a single cell or a rectangular block qualifies. Any other selection, or a data source
      // that is not a View, returns false with no capture started.
      if (view != null && ( cellSelectionContainer.Selection.IsSingle() || cellSelectionContainer.Selection.IsBlock() ))
      {
        view.Source.BeginCapture();
        // A direction value matching no case leaves only the BeginCapture and EndCapture pair to
        // run.
        switch (this._dirDupFrom)
        {
        case Direction.Down:
          view.RangeDuplicateFromAbove(cellSelectionContainer.Selection.Bounds);
          break;
        case Direction.Up:
          view.RangeDuplicateFromBelow(cellSelectionContainer.Selection.Bounds);
          break;
        case Direction.Right:
          view.RangeDuplicateFromRight(cellSelectionContainer.Selection.Bounds);
          break;
        case Direction.Left:
          view.RangeDuplicateFromLeft(cellSelectionContainer.Selection.Bounds);
          break;
        }
        this._ecUndo = view.Source.EndCapture();
        // Returns true only when the capture holds at least one change, so a fill that alters
        // nothing reports false.
        return this._ecUndo.ChangeCount > 0;
      }
      return false;
    }

    /// <exception cref="Exception"><c>Exception</c>.</exception>
    public void Undo()
    {
      if (this._ecUndo == null)
        return;
      // ReverseChanges yields the capture that undoes the reversal, so the two fields trade a
      // single capture back and forth. A second Undo in a row finds null and does nothing.
      this._ecRedo = this._ecUndo.ReverseChanges();
      this._ecUndo = (EditCapture) null;
    }

    /// <exception cref="Exception"><c>Exception</c>.</exception>
    public void Redo()
    {
      if (this._ecRedo == null)
        return;
      this._ecUndo = this._ecRedo.ReverseChanges();
      this._ecRedo = (EditCapture) null;
    }
  }
}
