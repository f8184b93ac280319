/*
 * Cuts the grid selection of a View. Selected cells are captured into a block, and the block's
 * internal form plus a text rendering go on the clipboard. The selected data is then removed or
 * blanked inside one edit capture, stored in _ecUndo. Undo reverses that capture into _ecRedo and
 * Redo reverses it back, so the record moves between the two fields. GetCommandState needs the
 * main form and a non-empty, writable selection under the row limit; non-View sources return true
 * with nothing changed.
 */
using System;
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.Grid;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using View = WelmeLio.Core.DynamicTable.ReportSource.Views.View;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{ public class CmdCutView : CmdCut
  { private Core.DynamicTable.ReportSource.Capture.EditCapture _ecUndo = null;
    private Core.DynamicTable.ReportSource.Capture.EditCapture _ecRedo = null;

    /// <summary>
    /// The constructor is private, so outside code cannot create instances with new.
    /// </summary>
    private CmdCutView()
    {
    }

    #region ICmd Members
    public override bool Execute(ITarget target, object[] aobjParams) 
    { Core.DynamicTable.Grid.Interfaces.ICellSelectionContainer selectionContainer = (Core.DynamicTable.Grid.Interfaces.ICellSelectionContainer)target.Control;
      
			// The clipboard is written before anything is removed, so a clipboard failure leaves
			// the data unchanged.
			if (selectionContainer.DataSource is View view)
			{ System.Windows.Forms.IDataObject dataObj = new System.Windows.Forms.DataObject();
        Core.DynamicTable.CellOperation.CellBlock cb = new Core.DynamicTable.CellOperation.CellBlock();

        selectionContainer.Selection.Capture(cb);
        cb.UpdateShape(selectionContainer.Selection.Shape);
        // The block is serialized before the single-cell check, so the internal format holds the
        // whole block even when the text formats get one bare value.
        string output = ClipboardData.SaveCellBlock(cb);
        dataObj.SetData(ClipboardData.CellBlockFormat, output);
        // A single cell gives its formatted value alone, so pasting elsewhere yields plain text
        // with no delimiters or header.
        if (cb.CellCount == 1)
          output = cb.GetFormatedValue(0, 0);
        else
        { Core.DynamicTable.DataOperation.Output.ExportProcessorCSV destination = null;
          // The buffer collects the exporter's output, which is read from Result once the pump has
          // run.
          Core.DynamicTable.DataOperation.Output.ExportStorageBuffer buffer = new Core.DynamicTable.DataOperation.Output.ExportStorageBuffer();

					// Cut always uses tab delimiters and the exporter defaults; it has no format
					// parameter like copy.
					destination = new Core.DynamicTable.DataOperation.Output.ExportProcessorCSV(buffer, Core.TextTable.Shared.DelimeterSet.CreateTAB());
          destination.UseDisplayFormat = true;
          Core.DynamicTable.DataOperation.Output.ExportPump expDrive = new Core.DynamicTable.DataOperation.Output.ExportPump(cb, destination);
          // buffer.Result is read right after this call, so the export has to be finished when it
          // returns.
          expDrive.ExecuteTask(Core.Architecture.Threading.Background.Monitor.Empty);
          output = buffer.Result;
        }
        dataObj.SetData(DataFormats.UnicodeText, true, output);
        // The same text is stored as Unicode text and as CSV, even when it is tab-delimited or a
        // single value.
        dataObj.SetData(DataFormats.CommaSeparatedValue, true, output);
        try
        { Clipboard.SetDataObject(dataObj, true, 10, 10);
        }
        catch (Exception) 
        { ClipboardData.ShowErrorMessage(selectionContainer.FindForm());
          // Returning false here means nothing is deleted and no capture is stored.
          return false;
        }
        // Every removal between BeginCapture and EndCapture is recorded as one edit capture for
        // undo.
        view.Source.BeginCapture();
        // A full selection is treated like a row selection, so all rows are deleted.
        if (selectionContainer.Selection.IsRows() || (selectionContainer.Selection.IsAll()))
        { int rowHit = selectionContainer.Selection.Bounds.TopRow;
          // rowHit is read before the delete, so the row now at the old top index gets selected;
          // deleting rows 5 to 7 selects row 5, which now holds the former row 8.
          view.RowsDelete(selectionContainer.Selection);
          selectionContainer.SelectRow(rowHit);
        }
        else if (selectionContainer.Selection.IsColumns())
        { int colHit = selectionContainer.Selection.Bounds.LeftColumn;

          view.ColumnsDelete(selectionContainer.Selection);
          // colHit works like rowHit, selecting the column that moved into the old left position.
          selectionContainer.SelectColumn(colHit);
        }
        else //cell block
        { Core.DynamicTable.CellOperation.Cell cell = new Core.DynamicTable.CellOperation.Cell(selectionContainer.Selection.Bounds.LeftColumn, selectionContainer.Selection.Bounds.TopRow);

          // Blanking keeps the rows and columns in place, and the former top-left cell stays
          // selected.
          view.RangeBlank(selectionContainer.Selection);
          selectionContainer.SelectCell(cell);
        }
        // The new capture replaces any earlier undo record, and Execute still returns true even if
        // nothing changed.
        _ecUndo = view.Source.EndCapture();
      }
      return true;
    }

    /// <summary>
    /// A second Undo does nothing because _ecUndo is cleared once its reversal is kept for Redo.
    /// </summary>
    public override void Undo()
    { if (_ecUndo != null)
      { _ecRedo = _ecUndo.ReverseChanges();
        _ecUndo = null;
      }
    }
    /// <summary>
    /// Redo mirrors Undo: reversing the redo record gives back an undo record.
    /// </summary>
    public override void Redo()
    { if (_ecRedo != null)
      { _ecUndo = _ecRedo.ReverseChanges();
        _ecRedo = null;
      }
    }

    #endregion

    #region ICmdDyn Members
    public static Core.Forms.CommandStructure.CommandState GetCommandState(ITarget target)
    { Form_Main form_main = target.Control.FindForm() as Form_Main;
      // The as-cast makes a target that is not a selection container yield Disabled instead of
      // throwing.
      Core.DynamicTable.Grid.Interfaces.ICellSelectionContainer selectionContainer = target.Control as Core.DynamicTable.Grid.Interfaces.ICellSelectionContainer;
      // Read-only selections are disabled because the cut removes data, unlike copy.
      if ((form_main != null) && (selectionContainer != null) && (!selectionContainer.Selection.IsEmpty())
            && (!selectionContainer.Selection.IsReadOnly()))
      {
        // The limit is checked against the selection's bounds height; rows 2 to 11 count as 10.
        if (!form_main.Lite_IsOverRowLimit(selectionContainer.Selection.Bounds.Height))
          return CommandState.Enabled;
      }
      return CommandState.Disabled;
    }
    #endregion
  }
}
