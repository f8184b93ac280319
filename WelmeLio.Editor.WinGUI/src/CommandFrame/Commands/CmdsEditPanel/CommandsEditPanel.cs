/*
 * Edit panel commands: four move the report view's selection up, down, left or right, one writes
 * the panel's edited values back to their source, and one cancels the edit and closes the panel.
 * Each pairs an Execute that acts on the target's Control_PanelEdit with a static GetCommandState.
 * GetCommandState uses a safe cast, so any other control yields Disabled. Otherwise it returns
 * Visible only when the report view or the panel says the action is currently possible.
 */
using System;

using WelmeLio.Editor.WinGUI.Panels;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsEditPanel
{
 	public class CmdMoveUp:ICommand
	{
		CmdMoveUp()
		{
		}

        /// <summary>
        /// The direct cast throws for a control that is not a Control_PanelEdit, and the action
        /// always reports success.
        /// </summary>
        public bool Execute(ITarget target,Object[] aobjParams)
        {
  			Control_PanelEdit editPanel;

			editPanel=(Control_PanelEdit)target.Control;
			editPanel.ReportView.SelectionMoveUp();
            return true;
        }

    	#region ICommand Members

        /// <summary>
        /// Visible only when the target is an edit panel whose report view can move its selection
        /// up; in every other case Disabled.
        /// </summary>
        public static CommandState GetCommandState(ITarget target)
        {
			Control_PanelEdit editPanel;
			
			editPanel=target.Control as Control_PanelEdit;
			if(editPanel!=null)
			{
				 if(editPanel.ReportView.SelectionCanMoveUp())
				 {
				     return CommandState.Visible;
				 }
			}
			return CommandState.Disabled;
		}

		#endregion
	}

 	public class CmdMoveDown:ICommand
	{
		CmdMoveDown()
		{
		}

        public bool Execute(ITarget target,Object[] aobjParams)
        {
  			Control_PanelEdit editPanel;

			editPanel=(Control_PanelEdit)target.Control;
			editPanel.ReportView.SelectionMoveDown();
            return true;
        }

    	#region ICommand Members

        public static CommandState GetCommandState(ITarget target)
        {
			Control_PanelEdit editPanel;
			
			editPanel=target.Control as Control_PanelEdit;
			if(editPanel!=null)
			{
				if(editPanel.ReportView.SelectionCanMoveDown())
				{
				    return CommandState.Visible;
				}
			}
			return CommandState.Disabled;
		}

		#endregion
	}

 	public class CmdMoveLeft:ICommand
	{
		CmdMoveLeft()
		{
		}

        public bool Execute(ITarget target,Object[] aobjParams)
        {
  			Control_PanelEdit editPanel;

			editPanel=(Control_PanelEdit)target.Control;
			editPanel.ReportView.SelectionMoveLeft();
            return true;
        }

    	#region ICommand Members

        /// <summary>
        /// Same rule as the other moves, checked against leftward movement of the selection.
        /// </summary>
        public static CommandState GetCommandState(ITarget target)
        {
			Control_PanelEdit editPanel;
			
			editPanel=target.Control as Control_PanelEdit;
			if(editPanel!=null)
			{
				if(editPanel.ReportView.SelectionCanMoveLeft())
				{
				    return CommandState.Visible;
				}
			}
			return CommandState.Disabled;
		}

		#endregion
 	}

	public class CmdMoveRight:ICommand
	{
		CmdMoveRight()
		{
		}

        public bool Execute(ITarget target,Object[] aobjParams)
        {
  			Control_PanelEdit editPanel;

			editPanel=(Control_PanelEdit)target.Control;
			editPanel.ReportView.SelectionMoveRight();
            return true;
        }

    	#region ICommand Members

        /// <summary>
        /// Visible only for an edit panel that can move its selection right; Disabled otherwise.
        /// </summary>
        public static CommandState GetCommandState(ITarget target)
        {
			Control_PanelEdit editPanel;
			
			editPanel=target.Control as Control_PanelEdit;
			if(editPanel!=null)
			{
				if(editPanel.ReportView.SelectionCanMoveRight())
				{
				    return CommandState.Visible;
				}
			}
			return CommandState.Disabled;
		}

		#endregion
    }

    public class CmdComitEdit:ICommand
	{
		CmdComitEdit()
		{
		}

        public bool Execute(ITarget target,Object[] aobjParams)
        {
  			Control_PanelEdit editPanel;

			editPanel=(Control_PanelEdit)target.Control;
			editPanel.ControlToSource(false);
            return true;
        }

    	#region ICommand Members

        /// <summary>
        /// Visible only while the panel reports that its control values differ from the source, so
        /// committing is offered only when there is something to write.
        /// </summary>
        public static CommandState GetCommandState(ITarget target)
        {
			Control_PanelEdit editPanel;
			
			editPanel=target.Control as Control_PanelEdit;
			if(editPanel!=null)
			{
				if(editPanel.ControlValueDifferentToSource())
				{
				    return CommandState.Visible;
				}
			}
			return CommandState.Disabled;
		}

		#endregion
    }

    public class CmdCancelEdit:CmdCancel
	{
		CmdCancelEdit()
		{
		}

        /// <summary>
        /// Overrides CmdCancel's Execute so an edit panel discards its pending edit before its view
        /// host is asked to close it.
        /// </summary>
        public override bool Execute(ITarget target,Object[] aobjParams)
        {
  			Control_PanelEdit editPanel;

			editPanel=(Control_PanelEdit)target.Control;
			editPanel.CancelCurrentEdit();
			editPanel.ViewHost.ClosePanel();
            return true;
        }
	}
 }
