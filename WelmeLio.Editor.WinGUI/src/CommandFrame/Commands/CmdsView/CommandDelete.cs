/*
 * Deletes or blanks the grid selection of a View inside one edit capture, keeping that capture for
 * undo and redo. It touches no clipboard. A row or full selection deletes rows, and a column
 * selection deletes columns only on a ViewTable. Any other selection is blanked. GetCommandState
 * applies the same column rule and needs a non-empty, writable selection, but checks neither the
 * main form nor a row limit.
 */
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.Grid;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{ public class CmdDeleteView : CmdDelete
  { private Core.DynamicTable.ReportSource.Capture.EditCapture _ecUndo = null;
    private Core.DynamicTable.ReportSource.Capture.EditCapture _ecRedo = null;

    /// <summary>
    /// An internal constructor lets code in this assembly create the command.
    /// </summary>
    internal CmdDeleteView()
    {
    }
    #region ICmd Members
    public override bool Execute(ITarget target, object[] aobjParams) 
    { Core.DynamicTable.Grid.Interfaces.ICellSelectionContainer selectionContainer = (Core.DynamicTable.Grid.Interfaces.ICellSelectionContainer)target.Control;
      
			// On a view that is not a ViewTable, a column selection skips the block and reaches
			// the final return false.
			if (selectionContainer.DataSource is View view)
			{ if (((selectionContainer.DataSource is ViewTable)) || (!selectionContainer.Selection.IsColumns()))
				{ view.Source.BeginCapture();
					if (selectionContainer.Selection.IsRows() || (selectionContainer.Selection.IsAll()))
					{ int rowHit = selectionContainer.Selection.Bounds.TopRow;
						// Reading rowHit before the delete lets the row that moves into the old
						// top index be selected.
						view.RowsDelete(selectionContainer.Selection);
						selectionContainer.SelectRow(rowHit);
					}
					else if (selectionContainer.Selection.IsColumns())
          { view.ColumnsDelete(selectionContainer.Selection);
						// The selection is cleared after a column delete, unlike cut, which
						// reselects the left column.
						selectionContainer.SelectAll(false);
					}
					else view.RangeBlank(selectionContainer.Selection);
					// ChangeCount below assumes EndCapture returns a capture object.
					_ecUndo = view.Source.EndCapture();
          // Reporting false when nothing changed keeps the command out of the undo stack.
          return _ecUndo.ChangeCount > 0;
				}
			}
			// Reached for non-View sources and for column selections on views that are not
			// ViewTable.
			return false;
    }

    /// <summary>
    /// Undo swaps the record into _ecRedo and clears _ecUndo, so repeated calls do nothing until
    /// Redo runs.
    /// </summary>
    public override void Undo()
    { if (_ecUndo != null)
      { _ecRedo = _ecUndo.ReverseChanges();
        _ecUndo = null;
      }
    }
    public override void Redo()
    { if (_ecRedo != null)
      { _ecUndo = _ecRedo.ReverseChanges();
        _ecRedo = null;
      }
    }
    #endregion

    #region ICmdDyn Members
    /// <summary>
    /// Unlike cut, this needs no Form_Main, so it can be enabled for grids hosted on other forms.
    /// </summary>
    public static Core.Forms.CommandStructure.CommandState GetCommandState(ITarget target)
    { Core.DynamicTable.Grid.Interfaces.ICellSelectionContainer selectionContainer = target.Control as Core.DynamicTable.Grid.Interfaces.ICellSelectionContainer;
      if (selectionContainer != null)
      { if (((selectionContainer.DataSource is ViewTable)) || (!selectionContainer.Selection.IsColumns()))
        { if ((!selectionContainer.Selection.IsEmpty()) && (!selectionContainer.Selection.IsReadOnly()))
            return CommandState.Enabled;
        }
      }
      return CommandState.Disabled;
    }
    #endregion
  }
}
