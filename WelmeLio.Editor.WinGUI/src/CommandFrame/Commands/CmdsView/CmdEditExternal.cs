/*
 * Opens the external editor named by the first parameter for the one selected cell of the target
 * view, passing that cell's column and row IDs. GetCommandState enables it only for a single,
 * writable selection.
 */
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.ExternalEditor;
using WelmeLio.Editor.WinGUI.ControlsView;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    public class CmdEditExternal : ICommand
    {
#region Constructor

        protected CmdEditExternal() { }

#endregion

#region Methods

        public bool Execute(ITarget target, object[] aobjParams)
        {
            Form_Main frmMain = (Form_Main) target.Control.FindForm();
            Control_View cviewSource = (Control_View) target.Control;
            // Without an EditorCmd at index 0 the default is null, and Execute then does nothing.
            EditorCmd changter = aobjParams.GetParameterAt<EditorCmd>( 0, null );

            if (changter != null && cviewSource.Selection.IsSingle())
            {
                // With a single selection the top row and left column identify the one selected
                // cell.
                var rowEdit = cviewSource.DataView.Rows[cviewSource.Selection.Bounds.TopRow];
                var colEdit = cviewSource.DataView.Columns[cviewSource.Selection.Bounds.LeftColumn];

                frmMain.ExternalEditor_Show( colEdit.ID, rowEdit.ID, changter );
            }

            // Returns true even when no editor was shown.
            return true;
        }

#endregion

#region Class Methods

        public static CommandState GetCommandState(ITarget target)
        {
            Control_View cview = target.Control as Control_View;

            // Comparing with true maps a null view to false, so a missing view gives None instead
            // of a null dereference.
            if (cview?.Selection.IsSingle() == true && cview.Selection.IsReadOnly() == false)
                return CommandState.Enabled;
            else
                return CommandState.None;
        }

#endregion
    }
}
