/*
 * Opens the go-to-column dialog for the current view as a modal child of the main form and selects
 * the column chosen there.
 */
using WelmeLio.Core.DynamicTable.Grid;
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Editor.WinGUI.Forms.Navigation;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{  public class CmdGotoColumn : ICommand
  { //? no instanance members allowed
    private CmdGotoColumn()
    {
    }

    #region ICmd Members
    public bool Execute(ITarget target, object[] aobjParams)
    { Form_Main form = null;
      Control_View control_view = null;
      Form_GotoColumn formEditor = null;
      bool result = false;

      form = (Form_Main)(target.Control.FindForm());
      control_view = (Control_View)(target.Control);
      formEditor = new Form_GotoColumn();
      using (formEditor)
      { formEditor.Icon = form.Icon;
        formEditor.CurrentSource = control_view;
        // OK returns true even when no column was chosen (-1) and skips the Activate call below.
        // Cancel reactivates the main form and returns false. The using block disposes the dialog
        // in both cases.
        if (formEditor.ShowDialog(form) == System.Windows.Forms.DialogResult.OK)
        { if (formEditor.SelectedColumn != -1)
            control_view.SelectColumn(formEditor.SelectedColumn);
          return true;
        }
      }
      form.Activate();
      return result;
    }
    #endregion
  }
}
