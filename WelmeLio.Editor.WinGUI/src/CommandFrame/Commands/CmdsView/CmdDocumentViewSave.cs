/*
 * Saves the current host's report view to a file the user picks in a save dialog, whose filter
 * list and preselected type come from the associated-file registry and the current document's
 * extension. GetCommandState enables the command only when the main form is found and its row
 * limit is not exceeded.
 */
using System.IO;
using System.Windows.Forms;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ControlsView;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    public class CmdDocumentViewSave : ICommand
    {
#region Constructor

        protected CmdDocumentViewSave() { }

#endregion

#region Methods

        public bool Execute( ITarget target, object[] aobjParams )
        {
            bool bResult = false;
            Form_Main frmMain = (Form_Main) target.Control.FindForm();
            string strSelectedPath;

            using (SaveFileDialog sfdPath = new SaveFileDialog())
            {
                sfdPath.Filter = ExecutionContext.Current.AscociatedFiles.MakeSaveFilter( true );
                // The filter index follows the extension of the open document, so the dialog
                // preselects the matching file type.
                sfdPath.FilterIndex = ExecutionContext.Current.AscociatedFiles.GetSaveFilterIndex(Path.GetExtension(frmMain.DocumentPath));
                sfdPath.Title = "Save Document View";
                // A cancelled dialog yields an empty path, which skips the save and leaves the
                // result false.
                strSelectedPath = ( sfdPath.ShowDialog( frmMain ) == DialogResult.OK )
                    ? sfdPath.FileName : string.Empty;
            }

            if (!string.IsNullOrEmpty( strSelectedPath ))
            {
                Control_View cview = frmMain.GetCurrentHost().ReportView;
                bResult = frmMain.Document_SaveView( strSelectedPath, cview.DataView );
            }

            // The main form is reactivated whether the save ran, failed or was cancelled.
            frmMain.Activate();

            return bResult;
        }

#endregion

#region Class Methods

        public static CommandState GetCommandState(ITarget target)
        {
            Form_Main frmMain = (Form_Main) target.Control.FindForm();
            CommandState comState = CommandState.None;

            if (frmMain != null)
            {
                // None adds no flags, so the state is Enabled only under the row limit; a control
                // with no parent form yields None.
                comState |= (frmMain.Lite_IsOverRowLimit()) // If row limit is exceeded...
                    ? CommandState.None 
                    : CommandState.Enabled;
            }

            return comState;
        }

#endregion
    }
}
