/*
 * Copies the grid's selected cells to the clipboard in several formats at once, but only when the
 * grid shows a View. The selection is captured into a CellBlock. That block is saved in the
 * program's own cell-block format and is also turned into text: either a single formatted value or
 * a delimited export that ExportPump writes into a buffer. Delimiter settings come from the first
 * parameter, then DefaultFormat, then a tab layout. GetCommandState enables the command only for a
 * non-empty selection in the main form that passes the row limit check.
 */
using System;
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.Grid;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using View = WelmeLio.Core.DynamicTable.ReportSource.Views.View;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using FormatList = Editor.Shared.FormatList;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{ public class CmdCopyView : CmdCopy
  { private FormatList.SeparatorFormat _formatDefault = null;

    private CmdCopyView()
    {
    }

    /// <summary>
    /// Fallback separator format for when Execute gets no format parameter; while it is null,
    /// multi-cell copies use tabs with headers.
    /// </summary>
    public FormatList.SeparatorFormat DefaultFormat
    { get { return _formatDefault; }
      set { _formatDefault = value; }
    }
    #region ICmd Members
    public override bool Execute(ITarget target, object[] aobjParams) 
    { Core.DynamicTable.Grid.Interfaces.ICellSelectionContainer selectionContainer = (Core.DynamicTable.Grid.Interfaces.ICellSelectionContainer)target.Control;
      // Optional first parameter; it is null when absent and takes precedence over DefaultFormat.
      FormatList.SeparatorFormat format = aobjParams.GetParameterAt<FormatList.SeparatorFormat>(0, null);

      // For any other data source nothing is copied and the command still reports success.
      if ((selectionContainer.DataSource is View))
      { System.Windows.Forms.IDataObject dataObj = new System.Windows.Forms.DataObject();
        Core.DynamicTable.CellOperation.CellBlock cb = new Core.DynamicTable.CellOperation.CellBlock();

        selectionContainer.Selection.Capture(cb);
        // The selection's shape is applied before saving, so the cell-block text written next
        // carries that shape.
        cb.UpdateShape(selectionContainer.Selection.Shape);
        string output = ClipboardData.SaveCellBlock(cb);
        dataObj.SetData(ClipboardData.CellBlockFormat, output);
        // A single cell is copied as its formatted value alone, with no header or delimiters; two
        // or more cells go through the CSV export.
        if (cb.CellCount == 1)
          output = cb.GetFormatedValue(0, 0);
        else
        { Core.DynamicTable.DataOperation.Output.ExportProcessorCSV destination = null;

          // Order of precedence is parameter, then DefaultFormat; with neither, the else branch
          // uses tabs, includes headers and does not force surrounding.
          format = format ?? _formatDefault;

          Core.TextTable.Shared.DelimeterSet delimeters;
          bool always, includeH;
          if (format != null)
          { delimeters = format.ToTokens();
            always = format.AlwaysSurround;
            includeH = format.FirstRowHeader;
          }
          else
          { delimeters = Core.TextTable.Shared.DelimeterSet.CreateTAB();
            always = false;
            includeH = true;
          }

          // ExportPump feeds the cell block to the CSV processor, which writes into this buffer;
          // Result is read once ExecuteTask returns.
          Core.DynamicTable.DataOperation.Output.ExportStorageBuffer buffer = new Core.DynamicTable.DataOperation.Output.ExportStorageBuffer();
          destination = new Core.DynamicTable.DataOperation.Output.ExportProcessorCSV(buffer, delimeters);
          destination.IncludeHeaders = includeH;
          destination.AlwaysSurround = always;
          // Cells are exported with their display formatting rather than raw values.
          destination.UseDisplayFormat = true;
          Core.DynamicTable.DataOperation.Output.ExportPump expDrive = new Core.DynamicTable.DataOperation.Output.ExportPump(cb, destination);
          expDrive.ExecuteTask(Core.Architecture.Threading.Background.Monitor.Empty);
          output = buffer.Result;
        }
        // The same text is offered as Unicode text and as CSV alongside the cell-block data, so a
        // paste target can take whichever format it understands.
        dataObj.SetData(DataFormats.UnicodeText, true, output);
        dataObj.SetData(DataFormats.CommaSeparatedValue, true, output);
        // SetDataObject keeps the data after the program exits and retries 10 times, 10 ms apart,
        // while the clipboard is busy; if it still fails, the user sees an error and the command
        // returns false.
        try
        { Clipboard.SetDataObject(dataObj, true, 10, 10);
        }
        catch (Exception) 
        { ClipboardData.ShowErrorMessage(selectionContainer.FindForm());
          return false;
        }
      }
      return true;
    }
    #endregion

    #region ICmdDyn Members
    public static Core.Forms.CommandStructure.CommandState GetCommandState(ITarget target)
    { Form_Main form_main = target.Control.FindForm() as Form_Main;
      Core.DynamicTable.Grid.Interfaces.ICellSelectionContainer selectionContainer = 
                                                 (Core.DynamicTable.Grid.Interfaces.ICellSelectionContainer)target.Control;
      if ((form_main != null) && (selectionContainer != null) && (!selectionContainer.Selection.IsEmpty()))
      {
        // The row limit is checked against the height of the selection's bounding rectangle.
        if (!form_main.Lite_IsOverRowLimit(selectionContainer.Selection.Bounds.Height))
          return CommandState.Enabled;
      }
      return CommandState.Disabled;
    }
    #endregion
  }
}
