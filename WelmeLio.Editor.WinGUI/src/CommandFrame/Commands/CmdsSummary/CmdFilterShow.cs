/*
 * Opens a new filter page in the main form and seeds its filter with one equality test per column.
 * It takes parallel arrays of columns (parameter 0) and values (parameter 1), and the page is
 * shown only after every pair has been added. GetCommandState ties availability to the summary
 * panel's last hit being valid, and otherwise returns None.
 */
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Extension;
using WelmeLio.Core.Extensions;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.Panels;
using WelmeLio.Editor.WinGUI.ViewControl;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsSummary
{
  public class CmdFilterShow : ICommand
  {
    private CmdFilterShow()
    {
    }

    /// <exception cref="Exception"><c>Exception</c>.</exception>
    public bool Execute(ITarget target, object[] aobjParams)
    {
      Form_Main formMain = (Form_Main) target.Control.FindForm();
      Column[] aoResults = aobjParams.GetParameterAt(0, (Column[]) null);
      object[] objArray = aobjParams.GetParameterAt(1, (object[]) null);
      if (!(aoResults.IsNullOrEmptyA() || objArray.IsNullOrEmptyA()))
      {
        // Both arrays must be non-empty and of equal length. For columns [A, B] and values [1,
        // "x"], the loop adds A equal to 1 and B equal to "x". A mismatch, such as two columns and
        // three values, returns false before any page is created.
        if (aoResults.Length == objArray.Length)
        {
          Control_ViewHost host = formMain.CreateNewFilterPage();
          Control_ViewFilter reportView1 = host.ReportView as Control_ViewFilter;
          if (reportView1 != null)
          {
            Filter filter = (Filter) null;
            for (int index = 0; index < aoResults.Length; ++index)
            {
              filter = new Filter(Filter.Comparison.EqualTo, objArray[index]);
              reportView1.CurrentFilter[aoResults[index]].Add(filter);
            }
            formMain.ShowViewHost(host);
            return true;
          }
        }
      }
      return false;
    }

    public static CommandState GetCommandState(ITarget target)
    {
      Control_PanelSummary cp = target.Control as Control_PanelSummary;
      if (cp != null && cp.WasLastHitValid())
        return CommandState.Enabled;
      return CommandState.None;
    }
  }
}
