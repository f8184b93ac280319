/*
 * Opens an external editor for the single selected cell of a view document. Execute takes the
 * editor command from the first parameter, finds the cell's row and column IDs in the data view,
 * and passes them to the main form. GetCommandState enables the command only for a single-cell
 * selection.
 */
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ExternalEditor;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsViewEdit
{
    public class CmdEditExternal : ICommand
    {
        protected CmdEditExternal()
        {
        }

        public bool Execute(ITarget target, object[] aobjParams)
        {
            Form_Main main_Window = (Form_Main)target.Control.FindForm();
            ViewControl.Control_ViewDocument controlViewDoc = (ViewControl.Control_ViewDocument)target.Control;

            EditorCmd cmd = aobjParams.GetParameterAt<EditorCmd>(0, null);

            // With no command or a multi-cell selection nothing is shown, yet Execute still
            // returns true.
            if (cmd != null && controlViewDoc.Selection.IsSingle())
            {
                // TopRow and LeftColumn index the data view; for a single selection they name the
                // one selected cell.
                WelmeLio.Core.DynamicTable.ReportSource.Row row = controlViewDoc.DataView.Rows[controlViewDoc.Selection.Bounds.TopRow];
                WelmeLio.Core.DynamicTable.ReportSource.Column column = controlViewDoc.DataView.Columns[controlViewDoc.Selection.Bounds.LeftColumn];
                main_Window.ExternalEditor_Show(column.ID, row.ID, cmd);
            }
            return true;
        }

        public static CommandState GetCommandState(ITarget target)
        {
            ViewControl.Control_ViewDocument validHandler = target.Control as ViewControl.Control_ViewDocument;
            if (validHandler != null && validHandler.Selection.IsSingle())
                return CommandState.Enabled;
            return CommandState.Disabled;
        }
    }
}
