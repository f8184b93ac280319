/*
 * Toolbox panel commands. CmdComitEdit runs the panel's rule processor over the selection or the
 * whole report view in a background task, recording the cell changes in an EditCapture so Undo and
 * Redo can reverse them. CmdMovePrev and CmdMoveNext search backwards or forwards from the current
 * cell for the first cell the processor matches or would change, and make it current. Each command
 * reports its outcome through the panel's action message.
 */
using System;

using WelmeLio.Editor.WinGUI.Panels;
using WelmeLio.Core.Architecture.Threading.Background;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable;
using WelmeLio.Core.DynamicTable.ReportSource.Capture;
using WelmeLio.Core.DynamicTable.CellOperation;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.Architecture.Scheduling;
using WelmeLio.Core.Text.RuleEngine.RuleProcessors;
using WelmeLio.ApplicationCore.Common;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsToolBoxPanel
{
    /// <summary>
    /// Command to apply the toolbox rule to the report cells.
    /// </summary>
    public class CmdComitEdit : ICommandUndo
    {
        /// <summary>
        /// Changes to reverse on Undo; set by Execute and Redo, cleared by Undo.
        /// </summary>
        EditCapture _ecUndo;
		/// <summary>
		/// Changes to reverse on Redo; set by Undo, cleared by Redo.
		/// </summary>
		EditCapture _ecRedo;

		CmdComitEdit()
		{
		}

        public bool Execute(ITarget target, Object[] aobjParams)
        {
			Form_Main mainForm;
			Control_PanelToolbox toolBoxPanel;

			mainForm=(Form_Main)target.Control.FindForm();
			toolBoxPanel=(Control_PanelToolbox)target.Control;
			
			IReportSource reportSource;
			ICellIterator iterator=null;
			AsynchronousOperations.CellRuleOperationParams operationParams=new AsynchronousOperations.CellRuleOperationParams();
			
			// ApplyToSelection narrows the rule to the selected cells; otherwise the view's own
			// CreateSelectionView supplies the source.
			if(toolBoxPanel.ApplyToSelection)
			{
				reportSource=toolBoxPanel.ReportView.Selection.CreateSelectionView();
			}
			else
			{
				reportSource=toolBoxPanel.ReportView.CreateSelectionView();
			}
			iterator=new CellIterator(reportSource);

			// Capture starts before the background rule operation is started and ends after
			// ProgressBackgroundTask returns, so the cell changes recorded in between become the
			// undo record.
			toolBoxPanel.ReportView.DataView.Source.BeginCapture();
			operationParams.Target=reportSource;
			operationParams.CellIterator=iterator;
			operationParams.Processor=toolBoxPanel.CreateProcessor();
			IMonitored main=mainForm.BackgroundTasks.StartCallback<AsynchronousOperations.CellRuleOperationParams>(AsynchronousOperations.CellApplyRule,operationParams);
			mainForm.BackgroundTasks.ProgressBackgroundTask(operationParams.Processor.Name,main, 250);
			_ecUndo=toolBoxPanel.ReportView.DataView.Source.EndCapture();
			toolBoxPanel.UpdateActionMessage(_ecUndo.ChangeCount+" cells changed",true);

            // Reports success only when at least one cell changed; a rule that alters nothing
            // shows "0 cells changed" and returns false.
            return _ecUndo.ChangeCount>0;
        }

        /// <summary>
        /// Reversing the undo capture yields the capture that redoes it; clearing _ecUndo makes a
        /// second Undo do nothing.
        /// </summary>
        public void Undo()
        {
			if(_ecUndo!=null)
			{
                _ecRedo=_ecUndo.ReverseChanges();
				_ecUndo=null;
			}
		}

        /// <summary>
        /// Mirror of Undo: reversing the redo capture restores an undo capture, and a second Redo
        /// does nothing.
        /// </summary>
        public void Redo()
        {
			if(_ecRedo!=null)
			{
				_ecUndo=_ecRedo.ReverseChanges();
				_ecRedo=null;
			}
		}

		#region IStatusedCommand Members

        /// <summary>
        /// Disabled for any control that is not a toolbox panel or when no action mode is chosen. A
        /// pro tool also needs the PRO_FULL role in the current execution context. Everything else
        /// is Visible.
        /// </summary>
        public static CommandState GetCommandState(ITarget target)
        {
			Control_PanelToolbox toolboxPanel;
			
			toolboxPanel=target.Control as Control_PanelToolbox;
			if(toolboxPanel!=null)
			{
				if(toolboxPanel.ActionMode==PanelToolbox_ActionMode.None)
				{
					return CommandState.Disabled;
				}
				else
				{
					if(toolboxPanel.IsProTool())
					{
						if(!((ExecutionContextCommon)ExecutionContext.Current).HasRoleAny("PRO_FULL"))
						{
							return CommandState.Disabled;
						}
						else
						{
							return CommandState.Visible;
						}
					}
					else
					{
						return CommandState.Visible;
					}
				}
			}
			else
			{
			    return CommandState.Disabled;
			}
		}

		#endregion
    }


	public class CmdMovePrev:CmdMove
	{
		CmdMovePrev()
		{
		}

        /// <summary>
        /// Walks backwards from the current cell and stops at the first match, leaving the current
        /// cell unchanged when none is found.
        /// </summary>
        public override bool Execute(ITarget target,Object[] aobjParams)
        {
  			Control_PanelToolbox toolboxPanel;

			toolboxPanel=(Control_PanelToolbox)target.Control;

 			ICellIterator iterator=null;
			Processor_Base processor=null;
			ProcessorContext processorContext=new ProcessorContext();
			string strCurrentValue,strNewValue;
			bool bMatch=false;
			int count=0,i=0;

			// HoldSelectionTrack stays raised for the whole search and is lowered again before the
			// message is shown.
			toolboxPanel.HoldSelectionTrack=true;
			iterator=toolboxPanel.CreateSelecionIterator();
			iterator.Position=toolboxPanel.ReportView.CurrentCell;
			iterator.Wrap=toolboxPanel.WrapSearch;
			// IncludeCurrent comes from CmdMove; when it is false, the search steps off the
			// current cell first so that cell cannot match itself.
			if(!IncludeCurrent)
			{
				iterator.MovePrevious();
			}
			processor=toolboxPanel.CreateProcessor();
			// Caps the loop at the number of cells in the iterator's bounds, so wrapping cannot
			// loop forever. For example, bounds of 12 cells with no match end after 12 tests with
			// "No match found".
			count=iterator.Bounds.Size;
			while(iterator.IsValid() && i<count)
			{
				// The processor context is moved to the cell's row before the value is tested or
				// processed.
				processorContext.MoveTo(iterator.Position.Row);
				strCurrentValue=iterator.FormatedValue;
				// Processors without a match test count a cell as matching when ProcessString
				// would change its formatted value.
				if(processor.SupportsMatch())
				{
					bMatch=processor.IsMatch(strCurrentValue);
				}
				else
				{
					strNewValue=processor.ProcessString(processorContext,strCurrentValue);
					bMatch=strCurrentValue!=strNewValue;
				}
				if(bMatch==true)
				{
					toolboxPanel.ReportView.CurrentCell=iterator.Position;
					break;
				}
				iterator.MovePrevious();
				i++;
			}
			toolboxPanel.HoldSelectionTrack=false;
			if(bMatch==true)
			{
				toolboxPanel.UpdateActionMessage("Match found at "+toolboxPanel.ReportView.CurrentCell.MaleDisplayString(),false);
			}
			else
			{
				toolboxPanel.UpdateActionMessage("No match found",false);
			}
            return true;
        }

    	#region ICommand Members

        /// <summary>
        /// Hides CmdMove's state: Visible whenever the target is a toolbox panel, with no check on
        /// mode or role.
        /// </summary>
        public static new CommandState GetCommandState(ITarget target)
        {
			Control_PanelToolbox toolboxPanel;
			
			toolboxPanel=target.Control as Control_PanelToolbox;
			if(toolboxPanel!=null)
			{
				 return CommandState.Visible;
			}
			else
			{
			    return CommandState.Disabled;
			}
		}

		#endregion
 	}

	public class CmdMoveNext:CmdMove
	{
		CmdMoveNext()
		{
		}

        /// <summary>
        /// Same search as CmdMovePrev but moving forwards with MoveNext, both for the initial skip
        /// and between cells.
        /// </summary>
        public override bool Execute(ITarget target,Object[] aobjParams)
        {
  			Control_PanelToolbox toolboxPanel;

			toolboxPanel=(Control_PanelToolbox)target.Control;

 			ICellIterator iterator=null;
			Processor_Base processor=null;
			ProcessorContext processorContext=new ProcessorContext();
			string strCurrentValue,strNewValue;
			bool bMatch=false;
			int count=0,i=0;

			toolboxPanel.HoldSelectionTrack=true;
			iterator=toolboxPanel.CreateSelecionIterator();
			iterator.Position=toolboxPanel.ReportView.CurrentCell;
			iterator.Wrap=toolboxPanel.WrapSearch;
			if(!IncludeCurrent)
			{
				iterator.MoveNext();
			}
			processor=toolboxPanel.CreateProcessor();
			count=iterator.Bounds.Size;
			while(iterator.IsValid() && i<count)
			{
				processorContext.MoveTo(iterator.Position.Row);
				strCurrentValue=iterator.FormatedValue;
				if(processor.SupportsMatch())
				{
					bMatch=processor.IsMatch(strCurrentValue);
				}
				else
				{
					strNewValue=processor.ProcessString(processorContext,strCurrentValue);
					bMatch=strCurrentValue!=strNewValue;
				}
				if(bMatch==true)
				{
					toolboxPanel.ReportView.CurrentCell=iterator.Position;
					break;
				}
				iterator.MoveNext();
				i++;
			}
			toolboxPanel.HoldSelectionTrack=false;
			if(bMatch==true)
			{
				toolboxPanel.UpdateActionMessage("Match found at "+toolboxPanel.ReportView.CurrentCell.MaleDisplayString(),false);
			}
			else
			{
				toolboxPanel.UpdateActionMessage("No match found",false);
			}
            return true;
        }

    	#region ICommand Members

        public static new CommandState GetCommandState(ITarget target)
        {
			Control_PanelToolbox toolboxPanel;
			
			toolboxPanel=target.Control as Control_PanelToolbox;
			if(toolboxPanel!=null)
			{
				 return CommandState.Visible;
			}
			else
			{
			    return CommandState.Disabled;
			}
		}

		#endregion
 	}
}
