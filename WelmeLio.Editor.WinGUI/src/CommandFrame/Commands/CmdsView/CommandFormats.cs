/*
 * Three grid display commands act on whatever IGridDisplay the target control is. The two
 * auto-height commands toggle one shared AutoHeightMode: turning one on replaces the other's mode,
 * and turning the active one off falls back to Contract. Auto width is a one-shot resize with no
 * state to reflect. Execute casts the control directly, while GetCommandState tests it with as and
 * leaves the command disabled for non-grid targets.
 */
using System;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.DynamicTable.Grid;
using WelmeLio.Core.DynamicTable.Grid.EditorGrid;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{ public class CmdAutoHeightExpand : ICommand
  { //? no instanance members allowed
    private CmdAutoHeightExpand()
    { }

    #region ICmd Members
    public bool Execute(ITarget target, object[] aobjParams)
    { Core.DynamicTable.Grid.Interfaces.IGridDisplay grid = (Core.DynamicTable.Grid.Interfaces.IGridDisplay)target.Control;
      // Expand goes to Contract; any other mode, including Single, goes to Expand.
      grid.AutoHeightMode = (grid.AutoHeightMode == EditorGridView.AutoHeight.Expand) ? 
                                        EditorGridView.AutoHeight.Contract :  EditorGridView.AutoHeight.Expand;
      return true;
    }
    #endregion

    #region ICmdDyn Members
    public static Core.Forms.CommandStructure.CommandState GetCommandState(ITarget target)
    { Core.DynamicTable.Grid.Interfaces.IGridDisplay grid = target.Control as Core.DynamicTable.Grid.Interfaces.IGridDisplay;
      CommandState result = CommandState.Disabled;
      if (grid != null)
      { result |= CommandState.Enabled;
        // Checked is added only while the grid is in Expand mode.
        result |= (grid.AutoHeightMode == EditorGridView.AutoHeight.Expand) ? CommandState.Checked : CommandState.Disabled;
      }
      return result;
    }
    #endregion
  }

  public class CmdAutoHeightSingle : ICommand
  { //? no instanance members allowed
    private CmdAutoHeightSingle()
    { }

    #region ICmd Members
    public bool Execute(ITarget target, object[] aobjParams)
    { Core.DynamicTable.Grid.Interfaces.IGridDisplay grid = (Core.DynamicTable.Grid.Interfaces.IGridDisplay)target.Control;
      // Single goes to Contract; any other mode, including Expand, goes to Single.
      grid.AutoHeightMode = (grid.AutoHeightMode == EditorGridView.AutoHeight.Single) ? 
                              EditorGridView.AutoHeight.Contract : EditorGridView.AutoHeight.Single;
      return true;
    }
    #endregion

    #region ICmdDyn Members
    public static Core.Forms.CommandStructure.CommandState GetCommandState(ITarget target)
    { Core.DynamicTable.Grid.Interfaces.IGridDisplay grid = target.Control as Core.DynamicTable.Grid.Interfaces.IGridDisplay;
      CommandState result = CommandState.Disabled;
      if (grid != null)
      { result |= CommandState.Enabled;
        // Checked is added only while the mode is Single; since both commands read the same
        // property, this and the Expand command are never checked together.
        result |= (grid.AutoHeightMode == EditorGridView.AutoHeight.Single) ? CommandState.Checked : CommandState.Disabled;
      }
      return result;
    }
    #endregion
  }

  public class CmdAutoWidth : ICommand
  { //? no instanance members allowed
    private CmdAutoWidth()
    { }

    #region ICmd Members
    public bool Execute(ITarget target, object[] aobjParams)
    { Core.DynamicTable.Grid.Interfaces.IGridDisplay grid = (Core.DynamicTable.Grid.Interfaces.IGridDisplay)target.Control;
      
      // Columns are resized once, with no mode to toggle, so GetCommandState never reports
      // Checked.
      grid.AutoWidthColumns();
      return true;
    }
    #endregion

    #region ICmdDyn Members
    public static Core.Forms.CommandStructure.CommandState GetCommandState(ITarget target)
    { Core.DynamicTable.Grid.Interfaces.IGridDisplay grid = target.Control as Core.DynamicTable.Grid.Interfaces.IGridDisplay;
      if (grid != null)
        return CommandState.Enabled;
      else return CommandState.Disabled;
    }
    #endregion
  }
}
