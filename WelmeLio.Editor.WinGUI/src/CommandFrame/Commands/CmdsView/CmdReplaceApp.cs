/*
 * Switches the view host's toolbox into Replace mode. When the toolbox is already visible the mode
 * is set at once; otherwise the panel is shown and InitialiseToolBox is passed as the callback
 * that sets the mode on the shown panel.
 */
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ControlsPanel;
using WelmeLio.Editor.WinGUI.ControlsView;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    public class CmdReplaceApp : ICommand
    {
#region Constructor

        protected CmdReplaceApp() { }

#endregion

#region Methods

        public bool Execute(ITarget target, object[] aobjParams)
        {
            // ITarget.Control -> Control_View -> Host -> Toolbox
            Control_View cviewSource = (Control_View) target.Control;

            if (cviewSource.Host.ToolBoxVisible)
            {
                InitialiseToolBox( cviewSource.Host.ToolBox );
            }
            else
            {
                // The same initialiser is handed to ShowPanel, so the mode is set on the panel
                // instance that ShowPanel provides.
                cviewSource.Host.ShowPanel<Control_PanelToolbox>( InitialiseToolBox );
            }

            return true;
        }

        private void InitialiseToolBox(Control_PanelToolbox toolboxInit)
        {
            toolboxInit.ActionMode = Control_PanelToolbox.Mode.Replace;
        }

#endregion

#region Class Methods

        public static CommandState GetCommandState(ITarget target)
        {
            Control_View cview = (Control_View) target.Control;

            // Enabled for any non-null view; there is no check on data or selection.
            if (cview != null)
                return CommandState.Enabled;
            else
                return CommandState.None;
        }

#endregion
    }
}
