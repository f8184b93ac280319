/*
 * Builds a printer over the target view's data and its on-screen column widths, then adds
 * defaults, the lite-edition page message and the stored printing settings to it and to its header
 * and footer. It then hands the printer to the system print dialog. Printing starts only if that
 * dialog returns OK, and any failure during printing is caught, logged and shown to the user.
 * Execute returns true on every path that reaches its end, including cancel and print failure, so
 * errors are reported here rather than through the result.
 */
using WelmeLio.Core.DynamicTable.Grid.ReportOutput;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using View = WelmeLio.Core.DynamicTable.ReportSource.Views.View;
using WelmeLio.Core.Extensions;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.Printing;
using WelmeLio.Core.Forms.SettingsSpecialised;
using WelmeLio.Editor.WinGUI.Code.SettingsSpecialised;
using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Editor.WinGUI.Forms.Presentation;
using System;
using WelmeLio.Core.Architecture.Logging;
using WelmeLio.Core.Architecture.Logging.Extentions;
using System.Windows.Forms;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    /// <summary>
    /// Prints the current view after the standard print dialog, using the same saved settings and
    /// lite message as the preview.
    /// </summary>
    public class CmdPrint : ICommand
    {
        private CmdPrint()
        {
        }

        public bool Execute(ITarget target, object[] aobjParams)
        {
            Form_Main frmMain = (Form_Main)target.Control.FindForm();

            Control_View vwTarget = (Control_View)target.Control;

            // A null view skips all printing but still reactivates the main form and returns true.
            if (vwTarget != null)
            {
                View viewToPrint = vwTarget.DataView;

                // The using block disposes the printer once the dialog and printing are done.
                using (Printer printer = new Printer(viewToPrint, vwTarget.Host.ReportView.ColumnWidths))
                {
                    PaperMeasure paperMeasure = new PaperMeasure();
                    PrinterHeaderFooter printerHeaders = new PrinterHeaderFooter(printer);

                    // Defaults are applied before the stored settings are loaded, so a stored
                    // value replaces its default instead of being replaced by it.
                    printer.ApplyStandardConfig();
                    if (ExecutionContext.Current.IsRole_LiteFunctionaly())
                    {
                        printer.PageMessage = ExecutionContext.Current.MakeEvaluationMessage();
                    }
                    PrinterSetup.Printing_LoadSettings(ExecutionContext.Current.UserSettings, @"MainWindow\Printing", printer, paperMeasure);


                    printerHeaders.ApplyStandardConfig();
                    PrinterHeadersFooters.Printing_LoadSettings(ExecutionContext.Current.UserSettings, @"MainWindow\Printing", printerHeaders);

                    using (PrintDialog dlgPrint = new PrintDialog())
                    {

                        // The header and footer object is attached only after its own stored
                        // settings are loaded, so the document carries them when the dialog and
                        // the print use it.
                        printer.HeaderFooter = printerHeaders;

                        // Uses the newer Windows print dialog style.
                        dlgPrint.UseEXDialog = true;
                        dlgPrint.Document = printer;
                        // For a view named Sales, the document name ends in "Table - Sales".
                        dlgPrint.Document.DocumentName = "Garridor CSV Editor Table - " + viewToPrint.Name;

                        if (dlgPrint.ShowDialog(frmMain) == DialogResult.OK)
                        {
                            try
                            {
                                // Print errors are logged in full, but the message box shows the
                                // innermost exception's text.
                                dlgPrint.Document.Print();
                            }
                            catch (Exception ex)
                            {
                                AppLog.Output.WriteError("Printing", ex);

                                ex = ex.GetInnerException();

                                MessageBox.Show(frmMain, "The following error occurred whilst printing:\n\n" + ex.Message + ".", "Garridor CSV Editor Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }
            // Runs after the dialogs close, whether the user printed, cancelled or hit an error,
            // and returns focus to the main window.
            frmMain.Activate();

            return true;
        }

        /// <summary>
        /// Enabled only when a printer is installed.
        /// </summary>
        public static CommandState GetCommandState(ITarget target)
        {
            //check if printing is available
            if (PrinterSetup.HavePrinters())
            {
                return CommandState.On;
            }
            else
            {
                return CommandState.None;
            }
        }
    }
}
