using System;
using System.Linq;

using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.GUI;

using WelmeLio.Core.Forms.CommandStructure.Interfaces;

using WelmeLio.Editor.WinGUI.ViewControl;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewEdit
{
  /// <summary>
  /// Command to Insert empty <see cref="View.Cell"/> in to
  /// the <see cref="View"/>.
  /// </summary>
  public class CmdCellInsert : ICommandUndo
  {
    #region Declarations

    EditCapture _ecUndo;
    EditCapture _ecRedo;

    #endregion

    /// <summary>
    /// Creates a new instance of the <see cref="CmdCellInsert"/>.
    /// </summary>
    protected CmdCellInsert()
      : base()
    { }

    #region Overrides of the ICommand Members

    /// <summary>
    /// Executes the Command.
    /// </summary>
    /// <param name="target">The Target object for the Command.</param>
    /// <param name="aobjParams">
    /// <para>First object will be <see cref="Direction"/> to shift; default <see cref="Direction.Down"/>.</para>
    /// </param>
    /// <returns>
    /// <c>True</c> to continue in the command structure; otherwise <c>False</c>.
    /// </returns>
    public bool Execute(ITarget target, params object[] aobjParams)
    {
      ViewControl.Control_ViewDocument objDyn = (ViewControl.Control_ViewDocument)target.Control;
      View objView;
      // With no direction given, the cells shift down.
      CmdConstants.Direction eDirection = Core.Forms.CommandStructure.Extension.Parameters.GetParameterAt<CmdConstants.Direction>(aobjParams, 0, CmdConstants.Direction.Down);
      if (!objDyn.Selection.IsEmpty())
      {
        objView = objDyn.DataView;
        CellRect rctBounds = new CellRect(objDyn.Selection.Bounds);
        int intMove = 0;

        // Every row insert and range shift up to EndCapture goes into one capture, so a single
        // undo reverses all of them.
        objDyn.DataView.Source.BeginCapture();
        switch (eDirection)
        {
          case CmdConstants.Direction.Down:
            intMove = rctBounds.Height;
            // Down adds as many rows as the block is tall at the end of the view, so the shifted
            // cells have room.
            objDyn.DataView.Rows.InsertNew(objView.Rows.Count, intMove);
            // Stretch the range to the last row so that everything below the block moves down.
            rctBounds.BottomRow = objView.Rows.Count - 1;
            break;
          case CmdConstants.Direction.Up:
            intMove = rctBounds.Height;
            // Up inserts rows at the top, so the old block now sits intMove rows lower and the
            // selection is moved with it.
            objDyn.DataView.Rows.InsertNew(0, intMove);
            rctBounds.MoveVirtical(intMove);
            objDyn.SelectCells(rctBounds);
            // The range then runs from row 0 to the moved block's bottom.
            rctBounds.TopRow = 0;
            break;
          case CmdConstants.Direction.Right:
            // Unlike the vertical cases, no columns are inserted before the sideways shifts.
            intMove = rctBounds.Width;
            rctBounds.RightColumn = objView.Columns.Count - 1;
            break;
          case CmdConstants.Direction.Left:
            intMove = rctBounds.Width;
            rctBounds.LeftColumn = 0;
            break;
        }

        switch (eDirection)
        {
          case CmdConstants.Direction.Down:
            // The shift runs on the stretched range, leaving empty cells where the block was.
            objView.RangeShiftDown(rctBounds, false, intMove);
            break;
          case CmdConstants.Direction.Up:
            objView.RangeShiftUp(rctBounds, false, intMove);
            break;
          case CmdConstants.Direction.Right:
            objView.RangeShiftRight(rctBounds, false, intMove);
            break;
          case CmdConstants.Direction.Left:
            objView.RangeShiftLeft(rctBounds, false, intMove);
            break;
        }
        
        _ecUndo = objDyn.DataView.Source.EndCapture();
      }

      return true;
    }

    #endregion

    #region Implementation of ICommandUndo Members
    /// <summary>
    /// Undoes the Command.
    /// </summary>
    public void Undo()
    {
      if (_ecUndo != null)
      {
        // Each reversal returns the capture that reverses it, so undo and redo can alternate;
        // clearing one side stops it running twice.
        _ecRedo = _ecUndo.ReverseChanges();
        _ecUndo = null;
      }
    }
    /// <summary>
    /// Redoed the Command.
    /// </summary>
    public void Redo()
    {
      if (_ecRedo != null)
      {
        _ecUndo = _ecRedo.ReverseChanges();
        _ecRedo = null;
      }
    }
    #endregion

    /// <summary>
    /// Gets the Command State for the Command.
    /// </summary>
    /// <param name="target">The Target object for the Command.</param>
    /// <returns></returns>
    public static Core.Forms.CommandStructure.CommandState GetCommandState(ITarget target)
    {
      if (target.Control is ViewControl.Control_ViewDocument)
      {
        ViewControl.Control_ViewDocument objDyn = (ViewControl.Control_ViewDocument)target.Control;

        //Selection can't be empty, header blocks, or row blocks
        if (!objDyn.Selection.IsEmpty() && !objDyn.Selection.IsColumns() && !objDyn.Selection.IsRows())
          return Core.Forms.CommandStructure.CommandState.Enabled;
      }
      return Core.Forms.CommandStructure.CommandState.Disabled;
    }
  }

  /// <summary>
  /// Command to show the Cell Shift form.
  /// </summary>
  public class CmdCellInsertShow : ICommand
  {
    /// <summary>
    /// Creates a new instance of the <see cref="CmdCellInsertShow"/>.
    /// </summary>
    private CmdCellInsertShow()
      : base()
    { }

    #region Overrides of the ICommand Members

    /// <summary>
    /// Executes the Command.
    /// </summary>
    /// <param name="target">The Target object for the Command.</param>
    /// <param name="aobjParams">Not used.</param>
    /// <returns>
    /// <c>True</c> to continue in the command structure; otherwise <c>False</c>.
    /// </returns>
    public bool Execute(ITarget target, params object[] aobjParams)
    {
      // The target's form is assumed to be the main form; the cast throws if it is not.
      Form_Main frmMain = (Form_Main)target.Control.FindForm();
      frmMain.CellShift_Show(Form_CellShift.ShiftMode.Insert);

      return true;
    }

    #endregion

    /// <summary>
    /// Gets the Command State for the Command.
    /// </summary>
    /// <param name="target">The Target object for the Command.</param>
    /// <returns></returns>
    public static Core.Forms.CommandStructure.CommandState GetCommandState(ITarget target)
    {
      if (target.Control is ViewControl.Control_ViewDocument)
      {
        ViewControl.Control_ViewDocument objDyn = (ViewControl.Control_ViewDocument)target.Control;

        //Selection can't be empty, header blocks, or row blocks
        if (!objDyn.Selection.IsEmpty() && !objDyn.Selection.IsColumns() && !objDyn.Selection.IsRows())
          return Core.Forms.CommandStructure.CommandState.Enabled;
      }
      return Core.Forms.CommandStructure.CommandState.Disabled;
    }
  }

  /// <summary>
  /// Command to show the Cell Shift form.
  /// </summary>
  public class CmdCellRotateShow : ICommand
  {
    /// <summary>
    /// Creates a new instance of the <see cref="CmdCellRotateShow"/>.
    /// </summary>
    private CmdCellRotateShow()
      : base()
    { }

    #region Overrides of the ICommand Members

    /// <summary>
    /// Executes the Command.
    /// </summary>
    /// <param name="target">The Target object for the Command.</param>
    /// <param name="aobjParams">Not used.</param>
    /// <returns>
    /// <c>True</c> to continue in the command structure; otherwise <c>False</c>.
    /// </returns>
    public bool Execute(ITarget target, params object[] aobjParams)
    {
      Form_Main frmMain = (Form_Main)target.Control.FindForm();
      frmMain.CellShift_Show(Form_CellShift.ShiftMode.Rotate);

      return true;
    }

    #endregion
  }
}
