/*
 * Copies the current cell selection to the clipboard as HTML and as plain text. Execute picks a
 * report source and runs an HTML export pump into a memory buffer as an embedded background task
 * of the main form. It then stores the result in a DataObject in two forms and hands that object
 * to the clipboard. GetCommandState enables the command only for a non-empty selection whose
 * height passes the main form's Lite row limit.
 */
using System;
using System.Windows.Forms;
using WelmeLio.ApplicationCore.Forms;
using WelmeLio.Core.DynamicTable;
using WelmeLio.Core.DynamicTable.DataOperation.Output;
using WelmeLio.Core.DynamicTable.Grid.Interfaces;
using WelmeLio.Core.DynamicTable.Grid.ReportOutput;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Extension;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.Windows;
using WelmeLio.Editor.WinGUI.ControlsView;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    public class CmdCopyHTML : ICommand
    {
        #region Construct

        private CmdCopyHTML() { }

        #endregion


        #region ICommand Members

        public bool Execute(ITarget target, params object[] aobjParams)
        {
            var dfrmMain = (Form_Main)target.Control.FindForm();
            var cscSource = (ICellSelectionContainer)target.Control;
            IReportSource viewSelection = null;
            IReportSource rsSource;
            IDataObject doClipboard = new DataObject();

            try
            {
                // A single selection exports the whole DataSource. Any other selection is first
                // turned into a selection view, which this method owns and disposes.
                if (cscSource.Selection.IsSingle())
                {
                    rsSource = cscSource.DataSource;
                }
                else
                {
                    viewSelection = cscSource.Selection.CreateSelectionView();
                    rsSource = viewSelection;
                }

                var esbBuffer = new ExportStorageBuffer();
                var eidProcessor = new ExportProcessorHTML(esbBuffer) { DisplayDataFormat = true };
                var epPump = new ExportPump(rsSource, eidProcessor);
                var iesMonitor = dfrmMain.BackgroundTasks.StartEmbedded(epPump);
                dfrmMain.BackgroundTasks.ProgressBackgroundTask("Compiling Document", iesMonitor, 250);

                // The buffer is read only after ProgressBackgroundTask returns, and this order is
                // what lets Result hold the compiled HTML.
                var strHTML = esbBuffer.Result;

                // The same string is stored as Unicode text with auto-conversion allowed, then
                // passed to CopyHtmlToDataObject for the HTML form.
                doClipboard.SetData(DataFormats.UnicodeText, true, strHTML);
                Functions.CopyHtmlToDataObject(strHTML, doClipboard);
            }
            finally
            {
                // The finally block releases the selection view even when the export throws; a
                // DataSource used directly is never disposed here.
                if (viewSelection != null)
                {
                    ((IDisposable)viewSelection).Dispose();
                    viewSelection = null;
                }
            }

            try
            {
                // With copy set to true the data stays on the clipboard after the application
                // exits, and the call retries up to 10 times, 10 ms apart. Any failure shows an
                // error message and makes Execute return false.
                Clipboard.SetDataObject(doClipboard, true, 10, 10);
            }
            catch (Exception)
            {
                ClipboardData.ShowErrorMessage(dfrmMain);
                return false;
            }

            return true;
        }

        #endregion


        #region Methods

        #region State

        public static CommandState GetCommandState(ITarget target)
        {
            var dfrmMain = target.Control.FindForm() as Form_Main;
            var cscSource = (ICellSelectionContainer)target.Control;

            // A form that is not Form_Main, or an empty selection, disables the command before the
            // row limit is checked.
            if (dfrmMain != null && cscSource != null && !cscSource.Selection.IsEmpty())
            {
                //check size
                if (!dfrmMain.Lite_IsOverRowLimit(cscSource.Selection.Bounds.Height))
                {
                    return CommandState.Enabled;
                }
            }

            return CommandState.Disabled;
        }

        #endregion

        #endregion

    }
}
