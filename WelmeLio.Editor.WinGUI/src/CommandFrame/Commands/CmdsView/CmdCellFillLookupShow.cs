/*
 * Runs a lookup fill on the current report view. A modal Form_FillLookup collects the key column,
 * fill column, lookup list and missing-value action, and the fill then runs as a monitored
 * background task inside one edit capture that Undo and Redo reverse. The target is used only to
 * reach the main form, and the view edited is whatever GetCurrentHost returns. The main form is
 * reactivated whether the dialog was accepted or not.
 */
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.GUI.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Capture;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ViewControl;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
  public class CmdCellFillLookupShow : ICommandUndo
  {
    private Form_Main _frmMain;
    private EditCapture _ecUndo;
    private EditCapture _ecRedo;

    private CmdCellFillLookupShow()
    {
    }

    /// <exception cref="Exception"><c>Exception</c>.</exception>
    public bool Execute(ITarget target, object[] aobjParams)
    {
      bool flag = false;
      this._frmMain = (Form_Main) target.Control.FindForm();
      using (Form_FillLookup formFillLookup = new Form_FillLookup())
      {
        Control_View controlView = this._frmMain.GetCurrentHost().ReportView;
        formFillLookup.Icon = this._frmMain.Icon;
        formFillLookup.Columns = controlView.DataView.Columns;
        // Pre-ticks the rows option only for a cell or row selection spanning at least two rows.
        // Whole-column selections start with it off.
        formFillLookup.SelectedRows = !controlView.Selection.IsColumns() && controlView.Selection.Bounds.Height > 1;
        if (formFillLookup.ShowDialog(_frmMain) == DialogResult.OK)
        {
          Cursor.Current = Cursors.WaitCursor;
          controlView.DataView.Source.BeginCapture();
          // With the option off, the range is the whole view, for example 0 to 9 for ten rows.
          // With it on, the range runs from the selection's top row to its bottom row.
          AsynchronousOperations.FillLookupParams fillLookupParams = new AsynchronousOperations.FillLookupParams()
          {
            View = controlView.DataView,
            StartRow = formFillLookup.SelectedRows ? controlView.Selection.Bounds.TopRow : 0,
            EndRow = formFillLookup.SelectedRows ? controlView.Selection.Bounds.BottomRow : controlView.DataView.Rows.Count - 1,
            KeyColumn = formFillLookup.LookupColumn,
            FillColumn = formFillLookup.FillColumn,
            LookupList = formFillLookup.MakeLookupList(),
            MissingValue = formFillLookup.MissingAction
          };
          WelmeLio.Core.Architecture.Threading.Background.IMonitored monitored = this._frmMain.BackgroundTasks.StartCallback<AsynchronousOperations.FillLookupParams>(AsynchronousOperations.FillLookup, fillLookupParams);
          this._frmMain.BackgroundTasks.ProgressBackgroundTask("Fill Lookup", monitored, 250, true);
          // The capture is closed only after ProgressBackgroundTask returns, and its change count
          // decides the result. A cancelled dialog or a fill that changes nothing returns false.
          this._ecUndo = controlView.DataView.Source.EndCapture();
          flag = this._ecUndo.ChangeCount > 0;
          Cursor.Current = Cursors.Default;
        }
      }
      this._frmMain.Activate();
      return flag;
    }

    public void Undo()
    {
      if (this._ecUndo == null)
        return;
      this._ecRedo = this._ecUndo.ReverseChanges();
      this._ecUndo = (EditCapture) null;
    }

    public void Redo()
    {
      if (this._ecRedo == null)
        return;
      this._ecUndo = this._ecRedo.ReverseChanges();
      this._ecRedo = (EditCapture) null;
    }

    public static CommandState GetCommandState(ITarget target)
    {
      if (target.Control is ICellSelectionContainer && ((ICellSelectionContainer) target.Control).DataSource is WelmeLio.Core.DynamicTable.ReportSource.Views.View)
        return CommandState.Enabled;
      return CommandState.None;
    }
  }
}
