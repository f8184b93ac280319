/*
 * Undoes the last action on the main form's shared command undo stack, then refreshes the edit
 * panel if it is open. The command is enabled only while that stack can undo.
 */
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.Grid;
using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Editor.WinGUI.Forms;
using WelmeLio.Editor.WinGUI.Forms.Navigation;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{ public class CmdUndoEditor : CmdUndo
  { protected CmdUndoEditor()
    { }

    #region ICmd Members
    public override bool Execute(ITarget target, object[] aobjParams)
    { Form_Main form_main = (Form_Main)(target.Control.FindForm());
      form_main.CommandBroker.UndoStack.Undo();
      // The edit panel is refreshed from its source after the undo, so it does not keep showing
      // pre-undo values.
      if (form_main.GetCurrentHost().EditPanelVisible == true)
        form_main.GetCurrentHost().EditPanel.RefreshSource();
      return true;
    }
    #endregion

    #region ICmdDyn Members
    public static Core.Forms.CommandStructure.CommandState GetCommandState(ITarget target)
    { CommandState result = CommandState.Disabled;
      Form_Main form_main = (Form_Main)(target.Control.FindForm());

      if (((((Control_View)target.Control) != null) && (form_main.CommandBroker.UndoStack.CanUndo() == true)))
        result = CommandState.Enabled;
      return result;
    }
    #endregion
  }
}
