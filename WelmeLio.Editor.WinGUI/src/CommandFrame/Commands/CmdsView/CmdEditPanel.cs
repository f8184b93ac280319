/*
 * Toggles the edit panel of the view's host: a visible panel is closed, otherwise a
 * Control_PanelEdit is shown. The command is always On and adds Checked while the panel is
 * visible, so its menu or toolbar item can show the toggle state. When the target is not a
 * Control_View, Execute changes nothing but still returns true.
 */
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Editor.WinGUI.ControlsPanel;
using WelmeLio.Editor.WinGUI.Forms;
using WelmeLio.Editor.WinGUI.Forms.Presentation;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    public class CmdEditPanel : ICommand
    {
        private CmdEditPanel()
        {

        }

        public bool Execute(ITarget target, object[] aobjParams)
        {
            Form_Main frmMain = (Form_Main)target.Control.FindForm();

            if (target.Control is Control_View viewControl)
            {
                //toggle edit panel state
                if (viewControl.Host.EditPanelVisible)
                {
                    viewControl.Host.ClosePanel();
                }
                else
                {
                    // Unlike the find command, no initialiser is passed when the panel is shown.
                    viewControl.Host.ShowPanel<Control_PanelEdit>(null);
                }
            }

            return true;
        }

        public static CommandState GetCommandState(ITarget target)
        {
            Control_View viewControl = target.Control as Control_View;

            CommandState commandState = CommandState.On;

            if (viewControl != null)
            {
                // Checked is OR-ed onto the base On state, so a visible panel gives On | Checked.
                commandState |= viewControl.Host.EditPanelVisible ? CommandState.Checked : CommandState.None;
            }

            return commandState;
        }
    }
}
