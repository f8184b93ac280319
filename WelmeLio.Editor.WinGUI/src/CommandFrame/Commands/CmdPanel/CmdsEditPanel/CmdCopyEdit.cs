using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.DynamicTable.Grid.Editors;
using WelmeLio.Editor.WinGUI.ControlsPanel;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel.CmdsEditPanel
{
    /// <summary>
    /// Copy command for the edit panel, which works only on a text editor.
    /// </summary>
    public class CmdCopyEdit : CmdCopy
    {
        // Familarize the constructor as private only allowing the construtor to make an instance.
        private CmdCopyEdit()
        {
        }

        #region Implementation of ICommand
        // This is the method that is called to execute the event and has the parameters list
        override public bool Execute(ITarget target, object[] aobjParams)
        {
            Control_PanelEdit ctrlEdit = (Control_PanelEdit)target.Control;
            EditorText editor = ctrlEdit.CurrentEditor as EditorText;

            // force if we have a editor and it has text
            if (editor != null)
            {
                // Copies only when the current editor is a text editor; any other editor is
                // ignored.
                editor.Copy();
            }

            // Always returns false, whether or not anything was copied.
            return false;
        }

        /// <summary>
        /// Enabled only when a text editor has a selection.
        /// </summary>
        public static CommandState GetCommandState(ITarget target)
        {
            // A hard cast, so the target has to be an edit panel.
            Control_PanelEdit ctrlEdit = (Control_PanelEdit)target.Control;
            EditorText editor = ctrlEdit.CurrentEditor as EditorText;

            // force if we have a editor and it has text
            if (editor != null && editor.SelectionLength > 0)
            {
                return CommandState.Enable;
            }

            return CommandState.Disable;
        }
        #endregion
    }
}
