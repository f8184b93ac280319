using System.Drawing; 

using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.Text.RuleEngine.RuleProcessors;
using WelmeLio.Core.DynamicTable.Grid;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Editor.WinGUI.ControlsPanel;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel.CmdsToolBoxPanel
{
	/// <summary>
	/// Command that moves backwards to the previous cell the toolbox rule matches.
	/// </summary>
	public class CmdMovePrev : CmdMove
	{
		// Familarize the constructor as private only allowing the construtor to make an instance.
		private CmdMovePrev()
		{
		}

		#region Implementation of ICommand
        // This is the method that is called to execute the event and has the parameters list
        public override bool Execute(ITarget target, object[] aobjParams)
		{
			// Cast the control to one we recognise
			Control_PanelToolbox ctrlToolbox = (Control_PanelToolbox)target.Control;
			ICellIterator cit = null;
			Processor_Base procBase = null;
			ProcessorContext procContext = new ProcessorContext();
			string strOriginal;
			string strResult;
			bool blnMatch = false;

			// get the processor, MetaProcessor()'s are heavy so we only create one; none for a
			// bad pattern, which the toolbox has reported, so the search does not start
			procBase = ctrlToolbox.CreateProcessor();
			if (procBase == null)
				return false;

			// Hold the track selection so the preview doesnt update
			ctrlToolbox.HoldSelectionTrack = true;

			// The search stays inside the toolbox selection range.
			cit = ctrlToolbox.CreateSelecionIterator();

			// Can only wrap when we have no selection movement
			cit.Position = ctrlToolbox.ReportView.CurrentCell;

			cit.Wrap = ctrlToolbox.WrapSearch;

			// only move if I dont include current, if we want to include current
			// and user has no selection, process the first cells value
			if(!IncludeCurrent)
			{
				// Moving before the loop skips the current cell, so repeated finds go further
				// back.
				cit.MovePrevious();
			}
                        
            // this is a little optimisation, we use this to find the first change we dont need to process all finds
            int cellCounter = 0;
            // Caps the loop at one pass over the bounds, so a wrapping iterator cannot loop
            // forever when nothing matches.
            int totalCells = cit.Bounds.Size;
			
			// this is a find optimisation, we only continue through the cells whilst a match is not found or we havent examined all cells
			while(cit.IsValid() && cellCounter < totalCells)
			{
				// update the position for token replacement
				procContext.MoveTo(cit.Position.Row);

				// get the original string
                strOriginal = cit.FormatedValue;

                // support regular expressions by using the match
                if (procBase.SupportsMatch())
                {
                    blnMatch = procBase.IsMatch(strOriginal);
                }
                else
                {
                    strResult = procBase.ProcessString(procContext, strOriginal);
                    // For rules without a match test, a cell counts as a match when processing
                    // would change its text.
                    blnMatch = strOriginal != strResult;
                }

				// make a change to FORCE at least one update
				if(blnMatch)
				{
					// update current cell, this changes the selection to the next cell with a match
					ctrlToolbox.ReportView.CurrentCell = cit.Position;
 					// Stops at the first match; the current cell then marks where the next search
 					// starts.
 					break;
				}

				// update
				cit.MovePrevious();
                cellCounter++;
			}

			// Selection tracking is turned back on, after being held so the preview ignored moves
			// during the search.
			ctrlToolbox.HoldSelectionTrack = false;

			if(blnMatch)
			{
				ctrlToolbox.UpdateActionMessage("Match found at " + ctrlToolbox.ReportView.CurrentCell.MaleDisplayString(),false);
			}
			else
			{
				ctrlToolbox.UpdateActionMessage("No match found",false);
			}

			return true;
		}
		#endregion
        // usd by the cascade menu item
        public static CommandState GetCommandState(ITarget target)
        {
            // Enabled whenever the target is a toolbox panel with a rule to search for.
            if ((target.Control as Control_PanelToolbox)?.HasRule() == true)
            {
                return CommandState.Enabled;
            }

            return CommandState.NotSet;
        }
    
    }
}
