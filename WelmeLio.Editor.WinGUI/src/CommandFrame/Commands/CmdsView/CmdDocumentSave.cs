/*
 * Saves the main form's document to a path. When ShowOpenDialog is set, or when the current path
 * has no file on disk, the path comes from a save dialog instead. The chosen path is handed to the
 * form's Document_Save, whose result becomes the command's result. Subclasses such as the Save As
 * command set ShowOpenDialog to force the dialog. GetCommandState enables the command only while
 * the form is under its row limit.
 */
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using System.IO;
using System.Windows.Forms;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    public class CmdDocumentSave : ICommand
    {
        private bool _bShowOpenDialog;
        protected CmdDocumentSave()
        {

        }

        public bool ShowOpenDialog
        {
            get
            {
                return this._bShowOpenDialog;
            }
            set
            {
                this._bShowOpenDialog = value;
            }
        }

        public bool Execute(ITarget target, object[] aobjParams)
        {
            bool bResult = false;
            Form_Main frmMain = (Form_Main)target.Control.FindForm();

            //if a path doesnt exist force the show dialog.
            string path = frmMain.DocumentPath;
            // The file check runs only when the dialog is not already forced. A path with no file
            // behind it, such as a document never saved, turns the dialog on.
            if (this._bShowOpenDialog == false)
            {
                this._bShowOpenDialog = !File.Exists(frmMain.DocumentPath);
            }

            if (this._bShowOpenDialog)
            {
                using (SaveFileDialog dlgSaveAs = new SaveFileDialog())
                {
                    dlgSaveAs.Filter = ExecutionContext.Current.AscociatedFiles.MakeSaveFilter(true);
                    // Preselects the save filter that matches the current document's extension.
                    dlgSaveAs.FilterIndex = ExecutionContext.Current.AscociatedFiles.GetSaveFilterIndex(Path.GetExtension(frmMain.DocumentPath));
                    dlgSaveAs.Title = "Save Document";

                    if (dlgSaveAs.ShowDialog(frmMain) == DialogResult.OK)
                    {
                        path = dlgSaveAs.FileName;
                    }
                    else
                    {
                        // Cancelling the dialog empties the path, so nothing is saved and the
                        // command returns false.
                        path = string.Empty;
                    }
                }
            }

            if (!string.IsNullOrEmpty(path))
            {
                bResult = frmMain.Document_Save(path);
            }

            frmMain.Activate();

            return bResult;
        }

        public static CommandState GetCommandState(ITarget target)
        {
            Form_Main frmMain = (Form_Main)target.Control.FindForm();

            CommandState commandState = CommandState.None;

            if (frmMain != null)
            {
                // The state is On only when the form is not over its row limit. A null form leaves
                // it at None.
                commandState |= frmMain.Lite_IsOverRowLimit() ? CommandState.None : CommandState.On;
            }

            return commandState;
        }
    }
}
