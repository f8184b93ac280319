using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Text.RuleEngine.RuleProcessors;
using WelmeLio.Core.DynamicTable.Grid;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Capture;
using WelmeLio.Editor.WinGUI.ControlsPanel;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.Architecture.Threading.Background;
using Column = WelmeLio.Core.DynamicTable.ReportSource.Column;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel.CmdsToolBoxPanel
{
	/// <summary>
	/// Command that applies the toolbox rule to the selection or the whole view and records the
	/// edits for undo and redo.
	/// </summary>
	public class CmdComitEditToolBox : ICommandUndo
	{
        // for memenso
        private EditCapture _ecUndo = null;
        private EditCapture _ecRedo = null;


		// Familarize the constructor as private only allowing the construtor to make an instance.
		private CmdComitEditToolBox()
		{
		}

		#region Implementation of ICommand
		// This is the method that is called to execute the event and has the parameters list
		public bool Execute(ITarget target, object[] aobjParams)
		{
			// Cast the control to one we recognise
			Form_Main Main = (Form_Main)target.Control.FindForm();
			Control_PanelToolbox ctrlToolbox = (Control_PanelToolbox)target.Control;
			IReportSource isrcView;
			ICellIterator ciTarget = null;
            AsynchronousOperations.CellRuleOperationParams params_ = default(AsynchronousOperations.CellRuleOperationParams);

            // none for a bad pattern, which the toolbox has reported, so nothing is changed
            params_.Processor = ctrlToolbox.CreateProcessor();
            if (params_.Processor == null)
                return false;

			// are we using the selection ?
			if(ctrlToolbox.ApplyToSelection)
			{
				// The selection view limits the edit to the selected cells.
				isrcView = ctrlToolbox.ReportView.Selection.CreateSelectionView();
			}
			else
			{
				// use everything
				isrcView = ctrlToolbox.ReportView.CreateSelectionView();
			}

            ciTarget = new CellIterator(isrcView);

            // memenso, start the undo/redo capture
            ctrlToolbox.ReportView.DataView.Source.BeginCapture();

            // run in a background thread
            params_.Target = isrcView;
            params_.CellIterator = ciTarget;

            // The rule runs as a background task; the progress call below is passed this task and
            // the value 250.
            IMonitored oTask = Main.BackgroundTasks.StartCallback<AsynchronousOperations.CellRuleOperationParams>(AsynchronousOperations.CellApplyRule, params_);
		
			// start the progress bar
			Main.BackgroundTasks.ProgressBackgroundTask(params_.Processor.Name,oTask,250);

            // memenso, end the undo/redo capture, because this is an edit it will be reversible
            _ecUndo = ctrlToolbox.ReportView.DataView.Source.EndCapture();

			// update statusbar
            ctrlToolbox.UpdateActionMessage(_ecUndo.ChangeCount.ToString() + " cells changed", true);

            // Returns true only when cells changed, so an edit that changed nothing reports false.
            return _ecUndo.ChangeCount > 0;
		}

		#endregion

        #region ICommand Undo Members

        /// <summary>
        /// Reversing the undo capture gives the redo capture. Only one of the two is ever held, so
        /// repeated Undo calls do nothing.
        /// </summary>
        public void Undo()
        {
            if (_ecUndo != null)
            {
                _ecRedo = _ecUndo.ReverseChanges();
                _ecUndo = null;
            }
        }

        /// <summary>
        /// Mirror of Undo: the redo capture is reversed back into an undo capture.
        /// </summary>
        public void Redo()
        {
            if (_ecRedo != null)
            {
                _ecUndo = _ecRedo.ReverseChanges();
                _ecRedo = null;
            }
        }

        // usd by the cascade menu item
        public static CommandState GetCommandState(ITarget target)
        {
            Control_PanelToolbox ctrlToolbox = target.Control as Control_PanelToolbox;

            if (ctrlToolbox != null)
            {
                // Disabled while the toolbox has no action mode or no rule.
                return (ctrlToolbox.ActionMode == Control_PanelToolbox.Mode.None || !ctrlToolbox.HasRule()) ? CommandState.NotSet : CommandState.Enable;
            }

            return CommandState.NotSet;
        }
        #endregion
    }
}
