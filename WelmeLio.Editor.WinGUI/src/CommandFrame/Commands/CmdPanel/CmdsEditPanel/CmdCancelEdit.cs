using System.Diagnostics.CodeAnalysis;
using WelmeLio.Core.Forms.CommandStructure;
using WelmeLio.Core.Forms.CommandStructure.Commands;
using WelmeLio.Core.Forms.CommandStructure.Interfaces;
using WelmeLio.Editor.WinGUI.ControlsPanel;


namespace WelmeLio.Editor.WinGUI.CommandFrame.Commands.CmdPanel.CmdsEditPanel
{
	/// <summary>
	/// Command cancelling the editing of a cell and returning "BACK" to the content panel
	/// </summary>
	public class CmdCancelEdit : CmdCancel
	{
		#region ---------- Constructors ----------

		// This is a static class so we don't want anyone to instantiate
		private CmdCancelEdit() {}

		#endregion

		#region ---------- Execute ----------
        
		public override bool Execute(ITarget target, object[] aobjParams)
		{
			// A non-edit-panel target makes this a no-op that still returns true.
			Control_PanelEdit panelEdit = target.Control as Control_PanelEdit;

			if (panelEdit is { })
			{
				// The edit is cancelled before the panel closes, so closing never sees an edit
				// still pending.
				panelEdit.CancelCurrentEdit();
				panelEdit.ViewHost.ClosePanel();
			}
			
			return true;
		}

		#endregion

		#region ---------- Queries ----------

		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0#", Justification = "Target not null guaranteed")]
		public static CommandState GetCommandState(ITarget target)
		{
			if (target.Control is Control_PanelEdit { })
			{
				return CommandState.Enabled;
			}

			return CommandState.Hidden;
		}

		#endregion

	}
}
