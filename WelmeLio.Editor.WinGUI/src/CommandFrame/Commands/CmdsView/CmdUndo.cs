/*
 * Undo command for the view controls. GetCommandState enables it only when the target is a
 * document or filter view and the main form's undo stack can undo. Execute calls StopEditing on a
 * document view first, undoes one step on the shared undo stack, then refreshes the edit panel if
 * it is visible.
 */
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;

namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdsView
{
	public class CmdUndo : ICommand
	{
		protected CmdUndo()
		{
		}

		#region ICommand Members

		public bool Execute(WelmeLio.Core.Forms.CommandStructure.Interfaces.ITarget target, object[] aobjParams)
		{
			WelmeLio.Editor.WinGUI.ViewControl.Control_View cView =
				target.Control as  WelmeLio.Editor.WinGUI.ViewControl.Control_View;

			WelmeLio.Editor.WinGUI.ViewControl.Control_ViewDocument cDocView =
				target.Control as WelmeLio.Editor.WinGUI.ViewControl.Control_ViewDocument;

			// A direct cast, so a control whose form is not a Form_Main throws
			// InvalidCastException here instead of yielding null.
			Form_Main frmControl = (Form_Main)target.Control.FindForm();

			if (null != cDocView)
			{
				cView.StopEditing ();
			}

			frmControl.CommandBroker.UndoStack.Undo ();

			if (frmControl.GetCurrentHost().EditPanelVisible)
			{
				frmControl.GetCurrentHost().EditPanel.RefreshSource ();
			}
			
			return true;
		}

		public static CommandState GetCommandState( ITarget target )
		{
			Form_Main frmControl = (Form_Main)target.Control.FindForm();
			// Unlike the as-casts in Execute, this cast throws if the target control is not a
			// Control_View.
			WelmeLio.Editor.WinGUI.ViewControl.Control_View ctrlTarget =
				(WelmeLio.Editor.WinGUI.ViewControl.Control_View)target.Control;

			if ((  ctrlTarget is WelmeLio.Editor.WinGUI.ViewControl.Control_ViewDocument )
				|| ( ctrlTarget is WelmeLio.Editor.WinGUI.ViewControl.Control_ViewFilter ))
			{
				if (frmControl.CommandBroker.UndoStack.CanUndo())
				{
					return CommandState.CS_Enable;
				}
			}

			return CommandState.CS_Disable;
		}
		#endregion
	}
}
