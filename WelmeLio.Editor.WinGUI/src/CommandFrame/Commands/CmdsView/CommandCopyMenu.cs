/*
 * Copies column names to the clipboard. It copies either every column in the selection, separated
 * by tabs, or only the column last hit in the grid. It is enabled whenever the selection is not
 * empty.
 */
using WelmeLio.Core.DynamicTable.Grid;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{ public class CmdCopyColumnNames : ICommand
  { //? no instanance members allowed
    private CmdCopyColumnNames()
    {
    }

    #region ICmd Members
    public bool Execute(ITarget target, object[] aobjParams) 
    { Core.DynamicTable.Grid.Interfaces.ICellSelectionContainer selectionContainer = (Core.DynamicTable.Grid.Interfaces.ICellSelectionContainer)target.Control;
      // A true first parameter forces copying every selected column; it defaults to false.
      bool selectedColumn = aobjParams.GetParameterAt<bool>(0, false);
      System.Text.StringBuilder text = new System.Text.StringBuilder();
      // With whole columns selected and the last-hit column inside them, all selected names are
      // copied. For example, if columns A and B are selected and B was hit, A and B are copied
      // joined by a tab; if C was hit, only C is copied.
      if (!selectedColumn && selectionContainer.Selection.IsColumns())
      {
        selectedColumn = selectionContainer.Selection.ContainsColumn(selectionContainer.LastColumnIndexHit);
      }
      if (selectedColumn ==  true)
      { foreach (Core.DynamicTable.ReportSource.Column column in selectionContainer.Selection.CellColumns())
        { if (text.Length > 0)
            text.Append('\t');
          text.Append(column.Name);
        }
      }
      else text.Append(selectionContainer.DataSource.Columns[selectionContainer.LastColumnIndexHit].Name);
      // An empty result clears the clipboard instead of leaving older content there.
      if (text.Length > 0)
      { System.Windows.Forms.Clipboard.SetText(text.ToString());
      }
      else System.Windows.Forms.Clipboard.Clear();
      return true;
    }
    #endregion

    #region ICmdDyn Members
    public static Core.Forms.CommandStructure.CommandState GetCommandState(ITarget target)
    { Core.DynamicTable.Grid.Interfaces.ICellSelectionContainer selectionContainer = (Core.DynamicTable.Grid.Interfaces.ICellSelectionContainer)target.Control;
      if ((selectionContainer != null) && (!selectionContainer.Selection.IsEmpty()))
        return CommandState.Enabled;
      else return CommandState.Disabled;
    }
    #endregion
  }
}
