/*
 * Runs the export wizard for the current view. On OK it builds an export pump from the wizard's
 * choices and starts it as an embedded background task with a progress display titled from the
 * wizard. File output then opens the containing folder. Clipboard output is put on the clipboard,
 * with its own error message and a false result if that fails. Any other error raised during the
 * export steps is logged and shown in a message box. The command is On only while the form is
 * under its row limit.
 */
using WelmeLio.Core.Architecture.Logging;
using WelmeLio.Core.Architecture.Logging.Extentions;
using WelmeLio.Core.Architecture.Threading.Background;
using WelmeLio.Core.DynamicTable.DataOperation.Output;
using WelmeLio.Core.DynamicTable.Grid.ReportOutput;
using WelmeLio.Editor.WinGUI.Wizards.ExportWizard;
using WelmeLio.Core.Forms.Background;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.Windows;
using WelmeLio.Editor.WinGUI.ControlsView;
using System;
using System.IO;
using System.Windows.Forms;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    public class CmdExport : ICommand
    {
        private CmdExport()
        {
        }

        public bool Execute(ITarget target, object[] aobjParams)
        {
            Form_Main frmMain = (Form_Main)target.Control.FindForm();

            // The target control must be a Control_View; the cast throws for any other control.
            var vwTarget = (Control_View)target.Control;

            using (var dlgExport = new FormExportWizard())
            {
                dlgExport.Source = vwTarget;

                // Gives the wizard the user-settings node at the Dialog\Export path.
                dlgExport.Settings = ExecutionContext.Current.UserSettings.AddPath(@"Dialog\Export");
                dlgExport.BackgroundTasks = frmMain.BackgroundTasks;

                dlgExport.CSVFileFilter = ExecutionContext.Current.AscociatedFiles.MakeSaveFilter(true);
                // Preselects the filter matching the txt extension for CSV output.
                dlgExport.CSVFileIndex = ExecutionContext.Current.AscociatedFiles.GetSaveFilterIndex("txt");

                if (dlgExport.ShowDialog(frmMain) == DialogResult.OK)
                {
                    ExportPump expPump;
                    IMonitored monOutput;
                    string strTitle;

                    expPump = dlgExport.CreateExportPump();
                    strTitle = dlgExport.MakeExportTitle();

                    try
                    {
                        // The pump is started through the form's background task list, and the
                        // returned monitor is handed to the progress display under the wizard's
                        // title.
                        monOutput = frmMain.BackgroundTasks.StartEmbedded(expPump);

                        frmMain.BackgroundTasks.ProgressBackgroundTask(strTitle, monOutput, 250);

                        if (dlgExport.IsOutputFile)
                        {
                            //displays open folder dialog showing exported files.
                            Functions.OpenFile(Path.GetDirectoryName(dlgExport.FileName));
                        }
                        else
                        {
                            // Of the non-file outputs, only clipboard storage needs an extra step
                            // here; any other storage does nothing more.
                            if (expPump.Processor.Storage is ExportStorageClipBoard clpStorage)
                            {
                                try
                                {
                                    clpStorage.PutDataOnClipboard();
                                }
                                catch (Exception)
                                {

                                    // A clipboard failure shows its own message and returns false
                                    // at once, skipping the main form reactivation at the end of
                                    // Execute.
                                    ClipboardData.ShowErrorMessage(frmMain);
                                    return false;
                                }

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors from starting the export, showing progress or opening the folder
                        // land here. They are logged under the "Exporting document" heading, and
                        // the command still returns true.
                        AppLog.Output.WriteError("Exporting document", ex);

                        MessageBox.Show(frmMain, "The following error occurred whilst exporting the document:\n\n" + ex.Message + ".", "Garridor CSV Editor Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            frmMain.Activate();

            return true;
        }

        /// <summary>
        /// Forwards a help request to the main form that owns the given form. cntrlSource must be a
        /// Form, or the cast throws. Nothing happens when its owner is not a Form_Main.
        /// </summary>
        private void ShowHelp(Control cntrlSource, string strHelpID)
        {
            Form_Main frmMain = ((Form)cntrlSource).Owner as Form_Main;

            if (frmMain != null)
            {
                frmMain.Help_Required(cntrlSource);
            }
        }

        public static CommandState GetCommandState(ITarget target)
        {
            Form_Main frmMain = (Form_Main)target.Control.FindForm();

            CommandState commandState = CommandState.None;

            if (frmMain != null)
            {
                // On only when the form is not over its row limit; a null form leaves the state at
                // None.
                commandState |= frmMain.Lite_IsOverRowLimit() ? CommandState.None : CommandState.On;
            }

            return commandState;
        }
    }
}
