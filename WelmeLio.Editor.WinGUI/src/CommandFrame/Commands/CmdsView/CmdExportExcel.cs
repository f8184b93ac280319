using WelmeLio.Core.Architecture.Logging;
using WelmeLio.Core.Architecture.Logging.Extentions;
using WelmeLio.Core.Architecture.Threading.Background;
using WelmeLio.Core.DynamicTable.DataOperation.Output;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ControlsView;
using System;
using System.Windows.Forms;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
    /// <summary>
    /// Exports the whole current view, with its column headers, to Excel, as the export wizard
    /// does for its Excel target.
    /// </summary>
    public class CmdExportExcel : ICommand
    {
        private CmdExportExcel()
        {
        }

        public bool Execute(ITarget target, object[] aobjParams)
        {
            Form_Main frmMain = (Form_Main)target.Control.FindForm();
            var vwTarget = (Control_View)target.Control;

            try
            {
                var expPump = new ExportPump(vwTarget.DataView, new ExportProcessorExcel()) { IncludeHeaders = true };
                IMonitored monOutput = frmMain.BackgroundTasks.StartEmbedded(expPump);
                frmMain.BackgroundTasks.ProgressBackgroundTask("Export to Excel", monOutput, 250);
            }
            catch (Exception ex)
            {
                AppLog.Output.WriteError("Exporting document to Excel", ex);
                MessageBox.Show(frmMain, "The following error occurred whilst exporting the document:\n\n" + ex.Message + ".", "Export to Excel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            frmMain.Activate();

            return true;
        }

        /// <summary>
        /// Available while Excel is installed and, as for the other exports, disabled in the lite
        /// edition once the row limit is exceeded.
        /// </summary>
        public static CommandState GetCommandState(ITarget target)
        {
            Form_Main frmMain = (Form_Main)target.Control.FindForm();

            if (frmMain == null || !ExecutionContext.Current.ExcelInstalled) return CommandState.None;

            return frmMain.Lite_IsOverRowLimit() ? CommandState.None : CommandState.On;
        }
    }
}
