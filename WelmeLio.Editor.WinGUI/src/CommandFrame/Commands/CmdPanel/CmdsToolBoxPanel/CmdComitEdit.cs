/*
 * Applies the toolbox panel's cell rule, either to the current selection or to the whole report
 * view, through a background task with progress display. The data source records the edits between
 * BeginCapture and EndCapture. The resulting capture becomes the undo state. Undo and Redo swap
 * between two captures, each made by reversing the other.
 */
using System.Windows.Forms;
using WelmeLio.ApplicationCore.Common;
using WelmeLio.Core.Architecture.Threading.Background;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Capture;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.Properties;
using static WelmeLio.Core.DynamicTable.Extensions.AsynchronousOperations;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel.CmdsToolBoxPanel
{
    public class CmdComitEdit : ICommandUndo
    {
        private CmdComitEdit()
        {
        }

    #region ICommand Members

        /// <summary>
        /// Returns true only when the captured run changed at least one cell.
        /// </summary>
        public bool Execute(ITarget target, params object[] aobjParams)
        {
            var mainForm = (Form_Main)target.Control.FindForm();
            var toolBoxPanel = (WelmeLio.Editor.WinGUI.ControlsPanel.Control_PanelToolbox)target.Control;

            var capture = new CellRuleOperationParams();
            IReportSource applyTo;
            // ApplyToSelection limits the rule to a view of the selection. Otherwise the view is
            // built from the whole report view.
            if (toolBoxPanel.ApplyToSelection)
                applyTo = toolBoxPanel.ReportView.Selection.CreateSelectionView();
            else
                applyTo = toolBoxPanel.ReportView.CreateSelectionView();
            ICellIterator ci = null;

            // The view is cast to ICellSource, so a view that does not implement it throws here.
            ci = new CellIterator((ICellSource)applyTo);

            // Recording must start before the rule runs so that its edits land in the capture
            // ended below.
            toolBoxPanel.ReportView.DataView.Source.BeginCapture();
            capture.Target = applyTo;
            capture.CellIterator = ci;

            capture.Processor = toolBoxPanel.CreateProcessor();

            var op = mainForm.BackgroundTasks.StartCallback<CellRuleOperationParams>(CellApplyRule, capture);
            mainForm.BackgroundTasks.ProgressBackgroundTask(capture.Processor.Name, op, 250);

            // A new run replaces any earlier undo capture but leaves an existing redo capture in
            // place.
            _ecUndo = toolBoxPanel.ReportView.DataView.Source.EndCapture();
            toolBoxPanel.UpdateActionMessage(_ecUndo.ChangeCount + " cells changed", true);
            return _ecUndo.ChangeCount > 0;
        }

        #endregion

        #region ICommandUndo Members

        /// <summary>
        /// Reversing returns the capture that undoes the reversal. Clearing _ecUndo makes a second
        /// Undo do nothing.
        /// </summary>
        public void Undo()
        {
            if (_ecUndo != null)
            {
                _ecRedo = _ecUndo.ReverseChanges();
                _ecUndo = null;
            }
        }
        public void Redo()
        {
            if (_ecRedo != null)
            {
                _ecUndo = _ecRedo.ReverseChanges();
                _ecRedo = null;
            }
        }

        #endregion

        /// <summary>
        /// Any toolbox mode other than NotAvailable is enabled. Pro tools also need the "PRO_FULL"
        /// role in the current execution context.
        /// </summary>
        public static CommandState GetCommandState(ITarget target)
        {
            if (target.Control is WelmeLio.Editor.WinGUI.ControlsPanel.Control_PanelToolbox toolBoxPanel)
            {
                if (toolBoxPanel.ActionMode == EditorToolMode.NotAvailable)
                    return CommandState.Unavailable;
                if (toolBoxPanel.IsProTool())
                    return ((ExecutionContextCommon)ExecutionContext.Current).HasRoleAny("PRO_FULL") ? CommandState.Normal : CommandState.Unavailable;
                return CommandState.Normal;
            }
            return CommandState.Unavailable;
        }
        
        /// <summary>
        /// Undo moves the capture from this field to _ecRedo, and Redo moves it back.
        /// </summary>
        private EditCapture _ecUndo;
        private EditCapture _ecRedo;
    }
}
