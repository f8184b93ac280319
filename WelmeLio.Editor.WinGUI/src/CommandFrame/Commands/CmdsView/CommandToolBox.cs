/*
 * Toggles the toolbox on the view host's shared side panel, which may be closed, showing the
 * toolbox, or showing another mode.
 */
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Editor.WinGUI.ControlsPanel;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{ public class CmdToolBox : ICommand
  { //? no instanance members allowed
    private CmdToolBox()
    {
    }

    #region ICmd Members
    public bool Execute(ITarget target, object[] aobjParams)
    { Form_Main form = (Form_Main)(target.Control.FindForm());
      Control_View control_view = (Control_View)target.Control;
      // There are three cases: if the panel is visible in toolbox mode, it is closed; if it is
      // visible in another mode, it is switched to toolbox mode; if it is hidden, a
      // Control_PanelToolbox is opened with InitialiseToolBox as its setup callback.
      if (control_view.Host.ToolBoxVisible)
      {
        if (control_view.Host.ToolBox.ActionMode == Control_PanelToolbox.Mode.Toolbox)
        {
            //toggle - shut the panel
            control_view.Host.ClosePanel();
        }
        else
        {
            //we have the panel, but its not showing the editor
            InitialiseToolBox(control_view.Host.ToolBox);
        }
      }
      else 
      { control_view.Host.ShowPanel<Control_PanelToolbox>(InitialiseToolBox);
      }
      return true;
    }

    //events
    private void InitialiseToolBox(Control_PanelToolbox toolboxInit)
    { toolboxInit.ActionMode = Control_PanelToolbox.Mode.Toolbox;
    }

    #endregion

    #region ICmdDyn Members
    public static Core.Forms.CommandStructure.CommandState GetCommandState(ITarget target)
    { Control_View control_view = (Control_View)target.Control;
      CommandState result = CommandState.Disabled;
      if (control_view != null)
      { result = CommandState.Enabled;
        // Checked follows panel visibility alone, so it is also set while the panel shows another
        // mode.
        result |= (control_view.Host.ToolBoxVisible == true) ? CommandState.Checked : CommandState.Disabled;
      }
      return result;
    }
    #endregion
  }
}
