/*
 * Writes the edit panel's control value back to its source, and offers that command only while the
 * panel holds a value that differs from the source.
 */
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.Properties;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel.CmdsEditPanel
{
    public class CmdComitEdit : ICommand
    {
        private CmdComitEdit()
        {
        }

        #region ICommand Members

        /// <summary>
        /// Casts the target's control to the edit panel without checking, so this command expects
        /// only edit panel targets. It then passes false to the commit and always reports success.
        /// </summary>
        public bool Execute(ITarget target, params object[] aobjParams)
        {
            ((WelmeLio.Editor.WinGUI.ControlsPanel.Control_PanelEdit)target.Control).ControlToSource(false);
            return true;
        }

        #endregion

        public static CommandState GetCommandState(ITarget target)
        {
            var editPanel = target.Control as WelmeLio.Editor.WinGUI.ControlsPanel.Control_PanelEdit;
            // The command is offered only when the control is an edit panel holding an uncommitted
            // change. Any other control, or an unchanged value, makes it unavailable.
            if (editPanel != null && editPanel.ControlValueDifferentToSource())
                return CommandState.Normal;
            return CommandState.Unavailable;
        }
    }
}
