/*
 * Shows a print preview of the current view. It builds a Printer from the view's data and the
 * host's column widths, then loads paper measures and header/footer settings from the
 * MainWindow\Printing user settings. The preview's page-setup request is handled here: a page
 * setup dialog edits the same document, measures and header/footer, and saves them back to that
 * settings path when confirmed. The main form, measures and header/footer are kept in fields
 * because the event handler reads them after Execute has set them. The command is On only when
 * printers are available.
 */
using WelmeLio.Core.DynamicTable.Grid;
using WelmeLio.Core.DynamicTable.Grid.ReportOutput;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using WelmeLio.Core.Forms;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.Dialogs.Printing;
using WelmeLio.Core.Forms.Printing;
using WelmeLio.Core.Forms.SettingsSpecialised;
using WelmeLio.Editor.WinGUI.Code.SettingsSpecialised;
using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Editor.WinGUI.Forms.Presentation;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    public class CmdPrintPreview : ICommand
    {
        /// <summary>
        /// Set on each Execute and read by printPreviewDialog_ShowPageSetup while the preview
        /// dialog is open.
        /// </summary>
        private Form_Main _frmMain;
        private PaperMeasure _paperMeasure;
        private PrinterHeaderFooter _headerFooter;

        private CmdPrintPreview()
        {
        }

        public bool Execute(ITarget target, object[] aobjParams)
        {
            Control_View vwTarget = (Control_View)target.Control;

            _frmMain = (Form_Main)target.Control.FindForm();

            if (vwTarget != null)
            {
                View viewToPrint = vwTarget.DataView;

                using (Printer printer = new Printer(viewToPrint, vwTarget.Host.ReportView.ColumnWidths))
                {
                    _paperMeasure = new PaperMeasure();
                    _headerFooter = new PrinterHeaderFooter(printer);

                    // Standard defaults are applied first, and the stored user settings are loaded
                    // after them.
                    printer.ApplyStandardConfig();
                    if (ExecutionContext.Current.IsRole_LiteFunctionaly())
                    {
                        // Only in the lite role does each page carry the evaluation message.
                        printer.PageMessage = ExecutionContext.Current.MakeEvaluationMessage();
                    }

                    PrinterSetup.Printing_LoadSettings(ExecutionContext.Current.UserSettings, @"MainWindow\Printing", printer, _paperMeasure);

                    // The header/footer follows the same order: defaults first, then the stored
                    // settings from the same path.
                    _headerFooter.ApplyStandardConfig();
                    PrinterHeadersFooters.Printing_LoadSettings(ExecutionContext.Current.UserSettings, @"MainWindow\Printing", _headerFooter);

                    using (var dlgPrintPreview = new PrintPreviewDialogEx())
                    {

                        // The handler is attached only for the dialog's lifetime and detached once
                        // ShowDialog returns.
                        dlgPrintPreview.ShowPageSetup += printPreviewDialog_ShowPageSetup;

                        // The header/footer is attached before the printer becomes the dialog's
                        // document.
                        printer.HeaderFooter = _headerFooter;

                        dlgPrintPreview.Icon = _frmMain.Icon;

                        dlgPrintPreview.Document = printer;

                        dlgPrintPreview.Document.DocumentName = "Garridor CSV Editor Table - " + viewToPrint.Name;

                        // Fonts follow the view's on-screen header and report fonts, so the
                        // printout uses the same font names.
                        printer.HeaderFontName = vwTarget.HeaderFont.Name;
                        printer.BodyFontName = vwTarget.ReportFont.Name;

                        dlgPrintPreview.ShowDialog(_frmMain);

                        dlgPrintPreview.ShowPageSetup -= printPreviewDialog_ShowPageSetup;
                    }
                }
            }

            _frmMain.Activate();

            return true;
        }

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

        /// <summary>
        /// Setting e.Shown tells the preview dialog that page setup was handled here. On OK it
        /// requests a document refresh and saves printer, measures and header/footer to the same
        /// path Execute loaded them from. Any other result saves nothing.
        /// </summary>
        private void printPreviewDialog_ShowPageSetup(object sender, ShowPageSetupEventArgs e)
        {
            using (Form_PrintPageSetup dlgPageSetup = new Form_PrintPageSetup())
            {
                e.Shown = true;

                dlgPageSetup.Icon = _frmMain.Icon;
                dlgPageSetup.Document = e.PrintDocument;
                dlgPageSetup.Measures = _paperMeasure;
                dlgPageSetup.HeaderFooter = _headerFooter;
                if (dlgPageSetup.ShowDialog(_frmMain) == System.Windows.Forms.DialogResult.OK)
                {
                    e.RefreshDocument = true;
                    PrinterSetup.Printing_SaveSettings(ExecutionContext.Current.UserSettings, @"MainWindow\Printing", e.PrintDocument, _paperMeasure);
                    PrinterHeadersFooters.Printing_SaveSettings(ExecutionContext.Current.UserSettings, @"MainWindow\Printing", _headerFooter);
                }
            }
        }
    }
}
