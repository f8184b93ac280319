/*
 * Fills a column of the current report view with the output of a processor built by
 * Form_FillProcess. The work runs as a monitored background task wrapped in one edit capture, so
 * Undo and Redo can reverse it as a unit. The main form is found from the target, but the view
 * comes from its current host, and the form is reactivated after the dialog closes with either
 * result.
 */
using System.Linq;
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
  public class CmdCellFillProcessShow : ICommandUndo
  {
    private Form_Main _frmMain;
    private EditCapture _ecUndo;
    private EditCapture _ecRedo;

    private CmdCellFillProcessShow()
    {
    }

    /// <exception cref="Exception"><c>Exception</c>.</exception>
    public bool Execute(ITarget target, object[] aobjParams)
    {
      bool flag = false;
      this._frmMain = (Form_Main) target.Control.FindForm();
      using (Form_FillProcess formFillProcess = new Form_FillProcess())
      {
        Control_View controlView = this._frmMain.GetCurrentHost().ReportView;
        formFillProcess.Icon = this._frmMain.Icon;
        formFillProcess.ViewCurrent = controlView.DataView;
        // Preselects the first column that appears among the selection's cells. The hard cast
        // requires the selection to implement IStoreEnumerator, and an empty sequence leaves
        // FillColumn at its default.
        formFillProcess.FillColumn = ((WelmeLio.Core.DynamicTable.Interfaces.IStoreEnumerator) controlView.Selection).CellColumns().FirstOrDefault();
        // The rows option starts on only when the selection is not whole columns and covers more
        // than one row.
        formFillProcess.SelectedRows = !controlView.Selection.IsColumns() && controlView.Selection.Bounds.Height > 1;
        if (formFillProcess.ShowDialog(_frmMain) == DialogResult.OK)
        {
          Cursor.Current = Cursors.WaitCursor;
          controlView.DataView.Source.BeginCapture();
          // The row range runs from the selection's top row to its bottom row when the option is
          // on, and otherwise from 0 to Rows.Count - 1, so a view of 50 rows spans 0 to 49.
          AsynchronousOperations.FillProcessParams parameters = new AsynchronousOperations.FillProcessParams()
          {
            View = controlView.DataView,
            StartRow = formFillProcess.SelectedRows ? controlView.Selection.Bounds.TopRow : 0,
            EndRow = formFillProcess.SelectedRows ? controlView.Selection.Bounds.BottomRow : controlView.DataView.Rows.Count - 1,
            Processor = formFillProcess.CreateProcessor(),
            FillColumn = formFillProcess.FillColumn
          };
          WelmeLio.Core.Architecture.Threading.Background.IMonitored monitored = this._frmMain.BackgroundTasks.StartCallback<AsynchronousOperations.FillProcessParams>(new WelmeLio.Core.Architecture.Threading.Background.BackgroundTaskDelegate<AsynchronousOperations.FillProcessParams>(AsynchronousOperations.FillProcess), parameters);
          this._frmMain.BackgroundTasks.ProgressBackgroundTask("Fill Process", monitored, 250, true);
          this._ecUndo = controlView.DataView.Source.EndCapture();
          // Returns true only for an accepted dialog whose capture recorded at least one change.
          flag = this._ecUndo.ChangeCount > 0;
          Cursor.Current = Cursors.Default;
        }
      }
      _frmMain.Activate();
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
