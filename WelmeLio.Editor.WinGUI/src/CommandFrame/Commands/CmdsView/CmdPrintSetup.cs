/*
 * Builds a printer from the target view only to carry page settings. Defaults and the stored
 * printing settings are loaded into it, into its paper measures and into its header and footer,
 * and the page setup dialog edits those objects. No document is printed, and the printer is
 * disposed when Execute leaves its using block.
 */
using WelmeLio.Core.DynamicTable.Grid.ReportOutput;
using WelmeLio.Core.DynamicTable.ReportSource.Views;
using View = WelmeLio.Core.DynamicTable.ReportSource.Views.View;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.Printing;
using WelmeLio.Core.Forms.SettingsSpecialised;
using WelmeLio.Editor.WinGUI.Code.SettingsSpecialised;
using WelmeLio.Editor.WinGUI.ControlsView;
using WelmeLio.Editor.WinGUI.Forms.Presentation;
using System.Windows.Forms;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    /// <summary>
    /// Edits and saves page settings without printing; they are saved only when the dialog returns
    /// OK.
    /// </summary>
    public class CmdPrintSetup : ICommand
    {
        private CmdPrintSetup()
        {

        }

        public bool Execute(ITarget target, object[] aobjParams)
        {
            Form_Main frmMain = (Form_Main)target.Control.FindForm();

            Control_View vwTarget = (Control_View)target.Control;

            // A null view skips the dialog but still reactivates the main form and returns true.
            if (vwTarget != null)
            {
                View viewToPrint = vwTarget.DataView;

                using (Printer printer = new Printer(viewToPrint, vwTarget.Host.ReportView.ColumnWidths))
                {
                    PaperMeasure paperMeasure = new PaperMeasure();
                    PrinterHeaderFooter printerHeaders = new PrinterHeaderFooter(printer);

                    printer.ApplyStandardConfig();
                    // Loads from the same settings path as print and preview so all three share
                    // one configuration.
                    PrinterSetup.Printing_LoadSettings(ExecutionContext.Current.UserSettings, @"MainWindow\Printing", printer, paperMeasure);

                    printerHeaders.ApplyStandardConfig();
                    PrinterHeadersFooters.Printing_LoadSettings(ExecutionContext.Current.UserSettings, @"MainWindow\Printing", printerHeaders);

                    using (Form_PrintPageSetup dlgPageSetup = new Form_PrintPageSetup())
                    {
                        dlgPageSetup.Icon = frmMain.Icon;
                        // The dialog gets the same printer, measure and header instances that are
                        // saved below, so the save writes whatever the dialog left in them.
                        dlgPageSetup.Document = printer;
                        dlgPageSetup.Measures = paperMeasure;
                        dlgPageSetup.HeaderFooter = printerHeaders;
                        // On cancel nothing is written, and the edited objects are discarded with
                        // the printer, so the stored settings stay as they were.
                        if (dlgPageSetup.ShowDialog(frmMain) == DialogResult.OK)
                        {
                            // Both saves use the path the loads read from, so the next print,
                            // preview or setup picks up these values.
                            PrinterSetup.Printing_SaveSettings(ExecutionContext.Current.UserSettings, @"MainWindow\Printing", printer, paperMeasure);
                            PrinterHeadersFooters.Printing_SaveSettings(ExecutionContext.Current.UserSettings, @"MainWindow\Printing", printerHeaders);
                        }
                    }
                }
            }
            frmMain.Activate();

            return true;
        }

        /// <summary>
        /// Returns On when HavePrinters reports a printer and None otherwise, the same test the
        /// print and preview commands use.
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
