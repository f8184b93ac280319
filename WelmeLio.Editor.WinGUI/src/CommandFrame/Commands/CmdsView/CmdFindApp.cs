/*
 * Toggles the view host's toolbox in Find mode. A visible toolbox already in Find mode is closed.
 * A visible toolbox in another mode is switched to Find. A hidden toolbox is shown with
 * InitialiseToolBox passed in, so it opens in Find mode.
 */
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ControlsPanel;
using WelmeLio.Editor.WinGUI.ControlsView;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    public class CmdFindApp : ICommand
    {
        protected CmdFindApp()
        {

        }

        public bool Execute(ITarget target, object[] aobjParams)
        {
            // The cast requires the target to be a Control_View and throws otherwise.
            Control_View vwCurrent = (Control_View)target.Control;

            if (vwCurrent.Host.ToolBoxVisible)
            {
                //toggle off if visible and already in find mode.
                if (vwCurrent.Host.ToolBox.ActionMode == Control_PanelToolbox.Mode.Find)
                {
                    vwCurrent.Host.ClosePanel();
                }
                else
                {
                    //switch mode
                    InitialiseToolBox(vwCurrent.Host.ToolBox);
                }
            }
            else
            {
                vwCurrent.Host.ShowPanel<Control_PanelToolbox>(InitialiseToolBox);
            }

            return true;
        }

        /// <summary>
        /// Called directly when switching modes and passed as the callback to ShowPanel, so both
        /// paths set the same mode.
        /// </summary>
        private void InitialiseToolBox(Control_PanelToolbox toolboxInit)
        {
            toolboxInit.ActionMode = Control_PanelToolbox.Mode.Find;
        }
    }
}
